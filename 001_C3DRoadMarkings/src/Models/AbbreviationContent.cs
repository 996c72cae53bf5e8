/*
 * Holds an abbreviation's name and type together with a WPF preview image. The constructor derives
 * a resource key from the name, fetches a System.Drawing bitmap from the project resources and
 * converts it through ImageSourceForBitmap. Image is left null if the resource is absent or any
 * step fails.
 */
using System;
using System.IO;

using System.Drawing;
using System.Windows.Media.Imaging;

namespace C3DRoadMarkings.Models
{
    public class AbbreviationContent
    {
        public string AbbName { get; set; }
        public string AbbType { get; set; }
        public BitmapImage Image { get; set; }

        public AbbreviationContent(string AbbName,  string Type)
        {
            this.AbbName = AbbName;
            this.AbbType = Type;
            try
            {
                // Hyphens and spaces both become underscores, so "AM-01N" is looked up as
                // "AM_01N".
                string imageName = AbbName.Replace('-', '_').Replace(' ', '_');

                if (RoadMarkings.Properties.Resources.ResourceManager.GetObject(imageName) is System.Drawing.Bitmap bmp)
                {
                    this.Image = ImageSourceForBitmap(bmp);
                }
            }
            catch (Exception)
            {
            }
        }

        public BitmapImage ImageSourceForBitmap(Bitmap bmp)
        {
            try
            {
                Bitmap image = bmp;
                BitmapImage bmpImage = new BitmapImage();
                bmpImage.BeginInit();
                MemoryStream ms = new MemoryStream();
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Png);
                // Save leaves the stream at its end; rewinding lets EndInit decode the PNG from
                // the first byte.
                ms.Seek(0, SeekOrigin.Begin);
                bmpImage.StreamSource = ms;
                bmpImage.EndInit();
                return bmpImage;
            }
            catch (Exception)
            {
            }
            return null;
        }
    }
}
