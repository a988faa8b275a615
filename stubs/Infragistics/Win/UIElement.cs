// Stands in for the Infragistics WinForms controls (Infragistics.Win): the elements a control
// builds to lay out and draw its parts, and the creation filter that may adjust them.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Infragistics.Win
{
    /// <summary>A rectangle of a control that draws one part; it holds child elements.</summary>
    public class UIElement
    {
        private readonly List<UIElement> childElements = new List<UIElement>();
        private readonly object context;
        private readonly UIElement parent;

        /// <param name="context">The object the element shows (an item, a node...), or null.</param>
        internal UIElement(UIElement parent, object context)
        {
            this.parent = parent;
            this.context = context;
            if (parent != null)
            {
                parent.childElements.Add(this);
            }
        }

        /// <summary>Bounds of the element in control coordinates.</summary>
        public Rectangle Rect { get; set; }

        /// <summary>Bounds less the one-pixel border.</summary>
        public Rectangle RectInsideBorders
        {
            get
            {
                Rectangle rect = this.Rect;
                rect.Inflate(-1, -1);
                return rect;
            }
        }

        /// <summary>The nearest context (of this element or its parents) of the given type.</summary>
        public object GetContext(Type type)
        {
            for (UIElement element = this; element != null; element = element.parent)
            {
                if (element.context != null && type.IsInstanceOfType(element.context))
                {
                    return element.context;
                }
            }
            return null;
        }

        /// <summary>The first element below this one (depth first) of the given type.</summary>
        public UIElement GetDescendant(Type type)
        {
            foreach (UIElement child in this.childElements)
            {
                if (type.IsInstanceOfType(child))
                {
                    return child;
                }
                UIElement found = child.GetDescendant(type);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }
    }

    /// <summary>An element that draws an image, at its own size or scaled to <see cref="UIElement.Rect"/>.</summary>
    public class ImageUIElement : UIElement
    {
        internal ImageUIElement(UIElement parent, Image image)
            : base(parent, null)
        {
            this.Image = image;
        }

        internal Image Image { get; private set; }

        /// <summary>True to stretch the image to the element's rectangle.</summary>
        public bool Scaled { get; set; }

        /// <summary>Draws the image: scaled to the rectangle, or at its own size centred in it.</summary>
        internal void Draw(Graphics graphics)
        {
            if (this.Image == null)
            {
                return;
            }
            Rectangle rect = this.Rect;
            if (this.Scaled)
            {
                graphics.DrawImage(this.Image, rect);
            }
            else
            {
                graphics.DrawImage(this.Image, rect.X + (rect.Width - this.Image.Width) / 2,
                    rect.Y + (rect.Height - this.Image.Height) / 2, this.Image.Width, this.Image.Height);
            }
        }
    }

    /// <summary>Lets code change the elements a control creates for its parts.</summary>
    public interface IUIElementCreationFilter
    {
        /// <summary>Called after the child elements of <paramref name="parent"/> are created.</summary>
        void AfterCreateChildElements(UIElement parent);

        /// <summary>Return true to create the child elements of <paramref name="parent"/> oneself.</summary>
        bool BeforeCreateChildElements(UIElement parent);
    }
}
