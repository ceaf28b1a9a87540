// Stand-in for the Steamworks library (namespace Steamworks.Data): Workshop item ids and the RGBA
// images Steam hands out (avatars).
using System.Drawing;

namespace Steamworks.Data
{
    public struct PublishedFileId
    {
        public ulong Value;

        public static implicit operator PublishedFileId(ulong value)
        {
            return new PublishedFileId { Value = value };
        }

        public static implicit operator ulong(PublishedFileId id)
        {
            return id.Value;
        }

        public static bool operator ==(PublishedFileId a, PublishedFileId b)
        {
            return a.Value == b.Value;
        }

        public static bool operator !=(PublishedFileId a, PublishedFileId b)
        {
            return a.Value != b.Value;
        }

        public override bool Equals(object obj)
        {
            return obj is PublishedFileId other && other.Value == Value;
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }

    public struct Color
    {
        public byte r;
        public byte g;
        public byte b;
        public byte a;
    }

    /// <summary>
    /// Width x Height pixels, 4 bytes each (RGBA), row by row.
    /// </summary>
    public struct Image
    {
        public uint Width;
        public uint Height;
        public byte[] Data;

        public Color GetPixel(int x, int y)
        {
            var i = (y * (int)Width + x) * 4;
            return new Color { r = Data[i], g = Data[i + 1], b = Data[i + 2], a = Data[i + 3] };
        }

        internal static Image FromBitmap(Bitmap bitmap)
        {
            var image = new Image
            {
                Width = (uint)bitmap.Width,
                Height = (uint)bitmap.Height,
                Data = new byte[bitmap.Width * bitmap.Height * 4]
            };
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    var c = bitmap.GetPixel(x, y);
                    var i = (y * bitmap.Width + x) * 4;
                    image.Data[i] = c.R;
                    image.Data[i + 1] = c.G;
                    image.Data[i + 2] = c.B;
                    image.Data[i + 3] = c.A;
                }
            }
            return image;
        }
    }
}
