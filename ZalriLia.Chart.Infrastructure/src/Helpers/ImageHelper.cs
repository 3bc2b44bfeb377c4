using System;
using System.Windows.Media.Imaging;

namespace ZalriLia.Chart.Infrastructure.Helpers
{
    public class ImageHelper
    {
        public static BitmapImage GetImage(string imageName)
        {
            try
            {
                // Looks up the image as a resource of the ZalriLia.Chart.Infrastructure assembly
                // in its Images folder.
                var uri = new Uri(@"pack://application:,,,/ZalriLia.Chart.Infrastructure;component/Images/" + imageName);

                var image = new BitmapImage(uri);
                return image;
            }
            catch
            {
                return null;
            }
        }
    }
}
