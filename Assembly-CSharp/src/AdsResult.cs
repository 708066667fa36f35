/// <summary>
/// The outcome handed to a reward callback.
/// </summary>
public enum AdsResult
{
    Success,
    Skip
}
