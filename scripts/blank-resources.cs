// Writes the blank placeholder resources a form's designer code loads from its missing .resx:
//   mcs -r:System.Windows.Forms -r:System.Drawing scripts/blank-resources.cs -out:/tmp/blank-resources.exe
//   xvfb-run -a mono /tmp/blank-resources.exe <Form.Designer.cs> <Namespace.FormClass> src/LANDANEX/Resources
// Image lists get as many blank 16x16 images as the designer names, images and icons one blank
// 16x16 picture, calendars the Gregorian calendar.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text.RegularExpressions;
using System.Windows.Forms;

class BlankResources
{
    static void Main(string[] args)
    {
        string code = File.ReadAllText(args[0]);
        using (ResourceWriter writer = new ResourceWriter(Path.Combine(args[2], args[1] + ".resources")))
        {
            foreach (Match m in Regex.Matches(code, @"(?:this\.)?(\w+)\.(\w+) = \(\(([\w.]+)\)\(resources\.GetObject\(""([^""]+)""\)\)\)"))
            {
                string type = m.Groups[3].Value, key = m.Groups[4].Value;
                if (type.EndsWith("ImageListStreamer"))
                {
                    int count = Math.Max(1, Regex.Matches(code, @"this\." + m.Groups[1].Value + @"\.Images\.SetKeyName\(").Count);
                    writer.AddResource(key, BlankImageList(count));
                }
                else if (type.EndsWith("Calendar"))
                {
                    writer.AddResource(key, new GregorianCalendar());
                }
                else if (type.EndsWith("Icon"))
                {
                    writer.AddResource(key, Icon.FromHandle(new Bitmap(16, 16).GetHicon()));
                }
                else
                {
                    writer.AddResource(key, new Bitmap(16, 16));
                }
            }
        }
    }

    // Mono's streamer leaves its size and images unset when taken from an image list; set them so it serializes.
    static ImageListStreamer BlankImageList(int count)
    {
        ImageList list = new ImageList();
        Image[] images = new Image[count];
        for (int i = 0; i < count; i++)
        {
            images[i] = new Bitmap(16, 16);
            list.Images.Add(images[i]);
        }
        ImageListStreamer streamer = list.ImageStream;
        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
        typeof(ImageListStreamer).GetField("image_size", flags).SetValue(streamer, new Size(16, 16));
        typeof(ImageListStreamer).GetField("images", flags).SetValue(streamer, images);
        return streamer;
    }
}
