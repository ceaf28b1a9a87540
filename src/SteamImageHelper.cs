/*
 * Converts an optional Steamworks image into a GDI+ bitmap, copying it pixel by pixel, and returns
 * a bundled placeholder image when there is none.
 */
using Steamworks;
using Steamworks.Data;
using System.Drawing;
using System.Drawing.Imaging;
using VelleTix.Properties;

namespace VelleTix
{
    public class SteamImageHelper
    {
        /// <summary>
        /// 解析图标
        /// </summary>
        /// <param name="img"></param>
        /// <returns></returns>
        public static Bitmap ConvertSteamImg(Steamworks.Data.Image? img)
        {
            if (!img.HasValue)
                return Resources.SteamUnknow_x64;
            else
            {

                // A 64x64 image takes 4096 GetPixel and SetPixel calls.
                Bitmap bitmap = new Bitmap((int)img.Value.Width, (int)img.Value.Height);
                for (int x = 0; x < img.Value.Width; x++)
                {
                    for (int y = 0; y < img.Value.Height; y++)
                    {
                        Steamworks.Data.Color color = img.Value.GetPixel(x, y);
                        // FromArgb takes alpha first, so the Steam color's channels are passed in
                        // a, r, g, b order.
                        bitmap.SetPixel(x, y, System.Drawing.Color.FromArgb(color.a, color.r, color.g, color.b));
                    }
                }
                return bitmap;
            }
        }
    }
}
