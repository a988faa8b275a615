using System;
using  System.Drawing ;
using  Infragistics.Win ;
using Infragistics.Win.UltraWinListView;

namespace Renralio.Deviceshield.Policies
{
    /// <summary>
    /// Thumbnail creation filter - draws a thumbnail of the image of the file rather than the standard icon
    /// </summary>
    public class UltraListViewThumbnailImageCreationFilter : IUIElementCreationFilter
    {
        #region IUIElementCreationFilter Members
        /// <summary>
        /// Called after the child elements of an element have been created. Our code goes here to create the item's thumbnail
        /// </summary>
        /// <param name="parent">The parent UI-element</param>
        public void AfterCreateChildElements(UIElement parent)
        {
            // Only the iconic image area of an item is adjusted. Every other element is left as
            // the control created it.
            if (parent is UltraListViewIconicImageAreaUIElement)
            {
                UltraListViewIconicImageAreaUIElement iconicImageArea = parent as
                    UltraListViewIconicImageAreaUIElement;

                UltraListViewItem item = parent.GetContext(typeof(UltraListViewItem)) as UltraListViewItem;

                System.IO.FileInfo fi = item != null ? item.Tag as System.IO.FileInfo : null;
                // Lower-cased so the extension check ignores case, e.g. PHOTO.JPG matches.
                string file = fi != null ? fi.FullName.ToLower() : null;

                // Items without a FileInfo tag skip the extension check and still get the scaled
                // layout. Tagged files other than .bmp, .ico or .jpg, such as .png or .jpeg, keep
                // the standard icon.
                if(file != null)
                {
                    if (!file.EndsWith(".bmp") && !file.EndsWith(".ico") && !file.EndsWith(".jpg"))
                        return;
                }

                if (iconicImageArea != null)
                {
                    ImageUIElement imgEl = iconicImageArea.GetDescendant(typeof(ImageUIElement))
                        as ImageUIElement;

                    if (imgEl != null)
                    {
                        Rectangle rect = iconicImageArea.RectInsideBorders;
                        // Leaves a 2-pixel margin on each side, so a 64x64 area gives a 60x60
                        // image.
                        rect.Inflate(-2, -2);

                        imgEl.Rect = rect;

                        imgEl.Scaled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Indicates whether any processing should occur when creating the child elements of an element. We retun false in this case, as no special processing needs to occur
        /// </summary>
        /// <param name="parent">The parent UI-element</param>
        /// <returns></returns>
        public bool BeforeCreateChildElements(UIElement parent)
        {
            // Returning false lets the control build the child elements itself, which
            // AfterCreateChildElements then adjusts.
            return false;
        }
        #endregion
    }
}
