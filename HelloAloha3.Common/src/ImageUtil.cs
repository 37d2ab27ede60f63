/*
 * Replaces a Label's or Button's own Image with a Bitmap copy in which the default transparent
 * color has been made transparent, leaving controls that draw from an ImageList or have no image
 * unchanged.
 */
using System.Windows.Forms;
using System.Drawing;

namespace HelloAloha3.Common
{
    public class ImageUtil
    {
        /// <summary>
        /// ラベルの画像を透明色ありに対応付ける
        /// </summary>
        /// <param name="lbl"></param>
        public static void SetTransparentForLabelImage(Label lbl)
        {
            // Only a directly assigned Image is replaced; a control that uses an ImageList keeps
            // it untouched.
            if (lbl.ImageList == null && lbl.Image != null)
            {
                Bitmap bmp = new Bitmap(lbl.Image);
                bmp.MakeTransparent();
                lbl.Image = bmp;
            }
        }

        /// <summary>
        /// ボタンの画像を透明色ありに対応付ける
        /// </summary>
        /// <param name="btn"></param>
        public static void SetTransparentForButtonImage(Button btn)
        {
            if (btn.ImageList == null && btn.Image != null)
            {
                Bitmap bmp = new Bitmap(btn.Image);
                bmp.MakeTransparent();
                btn.Image = bmp;
            }
        }
    }
}
