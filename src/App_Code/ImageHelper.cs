/*
 * Scales an image file to the exact given width and height and saves the result as a JPEG at the
 * requested quality, disposing every drawing and encoder object afterwards.
 */
using System.Drawing;
using System.Drawing.Imaging;

namespace WACommon.Web
{
    /// <summary>
    /// 图片处理:按指定尺寸生成JPEG缩略图
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// 把sourcePath的图片缩放为size大小,以quality质量存为JPEG到targetPath
        /// </summary>
        public static void ResizeImages(string sourcePath, string targetPath, Size size, int quality)
        {
            using (Image source = Image.FromFile(sourcePath))
            using (Bitmap target = new Bitmap(size.Width, size.Height))
            using (Graphics graphics = Graphics.FromImage(target))
            using (EncoderParameters parameters = new EncoderParameters(1))
            {
                // Stretches the whole source to fill the target, so the aspect ratio is not kept:
                // 400x200 drawn into 100x100 is squashed.
                graphics.DrawImage(source, 0, 0, size.Width, size.Height);
                // The cast to long selects the EncoderParameter constructor that JPEG quality
                // expects.
                parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
                ImageCodecInfo jpeg = System.Array.Find(ImageCodecInfo.GetImageEncoders(), codec => codec.FormatID == ImageFormat.Jpeg.Guid);
                target.Save(targetPath, jpeg, parameters);
            }
        }
    }
}
