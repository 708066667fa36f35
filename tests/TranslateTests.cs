/*
 * Checks that MyAdsManager.Translate rewrites a Text's text in place: known English UI strings
 * become the expected Chinese, numbers and punctuation are kept, and text with no entry stays as
 * it is.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TranslateTests
{
    static string Translated(string text)
    {
        Text label = new GameObject("Label").AddComponent<Text>();
        label.text = text;
        MyAdsManager.Instance.Translate(label);
        return label.text;
    }

    [Fact]
    public void TranslateTurnsUiTextIntoChinese()
    {
        Assert.Equal("退出游戏", Translated("EXIT GAME"));
        Assert.Equal("经验加成: 10%", Translated("EXP BONUS: 10%"));
        Assert.Equal("没有 信号", Translated("NO SIGNAL"));
        Assert.Equal("NO WIFI", Translated("NO WIFI"));
    }
}
