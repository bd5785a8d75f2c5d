/*
 * Gets a file's icon through the shell or System.Drawing and converts between Icon and Image,
 * including wrapping a PNG-encoded image in a single-entry ICO stream.
 */
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;

namespace ELDANOR.IR.Startup.Helpers
{
    public class FileIconHelper
    {
        /// <summary>
        /// The fixed string sizes give the struct a set length, which Marshal.SizeOf reports as the
        /// size SHGetFileInfo expects.
        /// </summary>
        public struct SHFILEINFO
        {
            public nint hIcon;
            public nint iIcon;
            public uint dwAttributes;
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=260)]
            public string szDisplayName;
            [MarshalAs(UnmanagedType.ByValTStr,SizeConst=80)]
            public string szTypeName;
        }
        private const uint SHGFI_ICON = 0x000000100;     // get icon
        private const uint SHGFI_LARGEICON = 0x000000000;     // get large icon
        private const uint SHGFI_SMALLICON = 0x000000001;     // get small icon
        [DllImport("shell32.dll")]
        private static extern nint SHGetFileInfo(
         string pszPath,
         uint dwFileAttributes,
         ref SHFILEINFO psfi,
         uint cbSizeFileInfo,
         uint uFlags
        );
        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(nint hIcon);
        public static Icon GetIcon(string FilePath)
        {
            SHFILEINFO shinfo = new SHFILEINFO();
            // SHGFI_LARGEICON is zero, so passing only SHGFI_ICON asks for the large icon.
            SHGetFileInfo(FilePath,
             0,
             ref shinfo,
             (uint)Marshal.SizeOf(shinfo),
             SHGFI_ICON);
            // FromHandle does not own the shell's icon, so a copy is returned and the handle destroyed.
            var icon = (Icon)Icon.FromHandle(shinfo.hIcon).Clone();
            DestroyIcon(shinfo.hIcon);
            return icon;
        }
        public static Icon GetIconEx(string FilePath)
        {
            return Icon.ExtractAssociatedIcon(FilePath); //获取关联图标
        }
        public static Image ConvertImage(Icon icon)
        {
            // Image.FromStream needs its stream to stay open while the image is in use, so the
            // stream is not disposed here.
            MemoryStream stream = new MemoryStream();
            icon.Save(stream);
            return Image.FromStream(stream);
        }
        /// <summary>
        /// A null image gives null only when nullTonull is true; otherwise it throws
        /// ArgumentNullException.
        /// </summary>
        public static Icon ConvertToIcon(Image image, bool nullTonull = false)
        {
            if (image == null)
            {
                if (nullTonull)
                {
                    return null;
                }
                else throw new System.ArgumentNullException("Image is null");
            }
            using (MemoryStream msImg = new MemoryStream(), msIco = new MemoryStream())
            {
                // The PNG bytes are stored unchanged inside the ICO container as one 32-bit image.
                image.Save(msImg, System.Drawing.Imaging.ImageFormat.Png);
                using (BinaryWriter bw = new BinaryWriter(msIco))
                {
                    bw.Write((short)0);//0-1保留
                    bw.Write((short)1);//2-3文件类型。1=图标, 2=光标
                    bw.Write((short)1);//4-5图像数量（图标可以包含多个图像）
                    // Width and height are cast to byte, so 256 becomes 0, which ICO reads as 256;
                    // a width of 300 wraps to 44.
                    bw.Write((byte)image.Width);//6图标宽度
                    bw.Write((byte)image.Height);//7图标高度
                    bw.Write((byte)0);//8颜色数（若像素位深>=8，填0。这是显然的，达到8bpp的颜色数最少是256，byte不够表示）
                    bw.Write((byte)0);//9保留。必须为0
                    bw.Write((short)0);//10-11调色板
                    bw.Write((short)32);//12-13位深
                    bw.Write((int)msImg.Length);//14-17位图数据大小
                    // 22 is the 6-byte header plus one 16-byte directory entry, so the PNG data
                    // begins right after the directory.
                    bw.Write(22);//18-21位图数据起始字节
                    bw.Write(msImg.ToArray()); // 写入图像数据　
                    bw.Flush();
                    // Rewinds so the Icon constructor reads the stream from the start.
                    bw.Seek(0, SeekOrigin.Begin);
                    return new Icon(msIco);
                }
            }
        }
    }
}
