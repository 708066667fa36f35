/*
 * Declares the interfaces the UI canvas code works through: canvas elements rebuilt in
 * CanvasUpdate stages, clippables and clippers, layout elements, controllers and ignorers,
 * maskables, and material and mesh modifiers. Each is a small contract with no shared state. The
 * stage enum lists the Rebuild stages in ascending value, from Prelayout 0 to LatePreRender 4.
 * Several retired contracts remain marked obsolete, two of them as hard compile errors.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    /// <summary>
    /// MaxUpdateValue comes last with value 5, one past LatePreRender, which equals the count of
    /// stages declared before it.
    /// </summary>
    public enum CanvasUpdate
    {
        Prelayout,
        Layout,
        PostLayout,
        PreRender,
        LatePreRender,
        MaxUpdateValue
    }

    public interface ICanvasElement
    {
        void Rebuild(CanvasUpdate executing);
        void LayoutComplete();
        void GraphicUpdateComplete();
        bool IsDestroyed();
        Transform transform { get; }
    }

    public interface IClippable
    {
        void RecalculateClipping();

        RectTransform rectTransform
        {
            get;
        }

        void Cull(Rect clipRect, bool validRect);

        void SetClipRect(Rect value, bool validRect);

        GameObject gameObject
        {
            get;
        }
    }

    public interface IClipper
    {
        void PerformClipping();
    }

    /// <summary>
    /// Obsolete without the error flag, so any use only produces a warning; being internal, it is
    /// visible only inside this assembly.
    /// </summary>
    [Obsolete("Not supported anymore")]
    internal interface IGraphicEnabledDisabled
    {
        void OnSiblingGraphicEnabledDisabled();
    }

    public interface ILayoutController
    {
        void SetLayoutHorizontal();

        void SetLayoutVertical();
    }

    /// <summary>
    /// Exposes three sizes per axis (min, preferred and flexible) plus an integer layoutPriority,
    /// with a separate Calculate method for each axis.
    /// </summary>
    public interface ILayoutElement
    {

        void CalculateLayoutInputHorizontal();

        void CalculateLayoutInputVertical();

        float minWidth
        {
            get;
        }

        float preferredWidth
        {
            get;
        }

        float flexibleWidth
        {
            get;
        }

        float minHeight
        {
            get;
        }

        float preferredHeight
        {
            get;
        }

        float flexibleHeight
        {
            get;
        }

        int layoutPriority
        {
            get;
        }
    }

    public interface ILayoutIgnorer
    {
        bool ignoreLayout
        {
            get;
        }
    }

    /// <summary>
    /// Obsolete with error set to true, so any code that names IMask fails to compile with this
    /// message.
    /// </summary>
    [Obsolete("Not supported anymore.", true)]
    public interface IMask
    {
        bool Enabled();
        RectTransform rectTransform { get; }
    }

    public interface IMaskable
    {
        void RecalculateMasking();
    }

    public interface IMaterialModifier
    {
        Material GetModifiedMaterial(Material baseMaterial);
    }

    public interface IMeshModifier
    {
        /// <summary>
        /// This overload is obsolete with error false, so using it only warns; implementers must
        /// still supply both overloads, since both are interface members.
        /// </summary>
        [Obsolete("use IMeshModifier.ModifyMesh (VertexHelper verts) instead", false)]
        void ModifyMesh(Mesh mesh);

        void ModifyMesh(VertexHelper verts);
    }

    /// <summary>
    /// Marked obsolete as an error on both the interface and its one method, so neither can be
    /// referenced in code that compiles.
    /// </summary>
    [Obsolete("Use IMeshModifier instead", true)]
    public interface IVertexModifier
    {
        [Obsolete("use IMeshModifier.ModifyMesh (VertexHelper verts)  instead", true)]
        void ModifyVertices(List<UIVertex> verts);
    }
}
