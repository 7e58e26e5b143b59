/*
 * Label that picks its font family: ArialB when bold or parameterless, ArialI for italic alone,
 * ArialBI for both, and the default font when neither is set.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;

namespace Jalvino
{
    internal class LabelFont : Label
    {
        public LabelFont()
        {
            FontFamily = "ArialB";
        }
        public LabelFont(bool Italic = false, bool Bold = true)
        {
            if (Italic)
                FontFamily = "ArialI";
            if (Bold)
                FontFamily = "ArialB";
            if (Bold & Italic)
                FontFamily = "ArialBI";
        }
    }
}
