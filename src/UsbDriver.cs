/*
 * Talks to the measuring device over two bulk pipes, using a native USB library and Win32 file
 * I/O. Static fields hold the device handle and the OUT and IN pipe handles, each -1 when closed,
 * plus USB_Load_Flg. Usb_Port_Open must succeed before any send or receive. It closes any earlier
 * session, then opens the device and both pipes. Usb_Unload releases them afterwards. Strings go
 * out as ASCII and come in one packet of at most 64 bytes per call.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ALSAFEN
{
    class UsbDriver
    {
        //状態
        public static bool USB_Load_Flg; //USBドライバドロップフラグ
        /// <summary>
        /// -1 marks a closed handle; Usb_Load sets these handles and Usb_Unload returns them to -1.
        /// </summary>
        public static int Handle_USB;
        public static int Handle_BULK_OUT;
        public static int Handle_BULK_IN;

        /* libusb0-Lの識別子定義 */
        public const uint UU_MASK_NO = 0x00;
        /// <summary>
        /// Bit flags ORed into the first argument of Uusbd_Open_mask. Usb_Load uses UU_MASK_PRODUCT
        /// | UU_MASK_VENDOR = 0x0C and passes 0 for class, subclass and bcdDevice.
        /// </summary>
        public const uint UU_MASK_CLASS = 0x01;
        public const uint UU_MASK_SUBCLASS = 0x02;
        public const uint UU_MASK_VENDOR = 0x04;
        public const uint UU_MASK_PRODUCT = 0x08;
        public const uint UU_MASK_BCDDEVICE = 0x10;

        /* USBデバイス情報 */
        public const UInt16 VENDOR = 0x0547;	//ベンダーID
        /// <summary>
        /// Usb_Load tries the first vendor/product pair and falls back to the _NEW pair only if no
        /// device matched.
        /// </summary>
        public const UInt16 PRODUCT_ID = 0x2002;	//プロダクトID
        public const UInt16 VENDOR_NEW = 0x30CF;  //ベンダーID変更
        public const UInt16 PRODUCT_ID_NEW = 0x0010;  //プロダクトID変更

        /* USB通信バッファサイズ */
        public const int USB_PACKET_MAX_BYTE = 64;        //USB通信最大バイト数

        /* タイムアウト値 */
        public const int USB_TIMEOUT = 100;	//100ms

        /// <summary>
        /// Handles from the native library are kept as 32-bit integers and passed straight to
        /// kernel32 ReadFile, WriteFile and CloseHandle.
        /// </summary>
        [DllImport("UUSBD.dll")]
        public static extern void Uusbd_Open();

        [DllImport("UUSBD.dll")]
        public static extern int Uusbd_Open_mask(UInt32 flag,
                                               byte Device_Class,
                                               byte Device_SubClass,
                                               UInt16 Vendor,
                                               UInt16 Product,
                                               byte bcdDevice);

        [DllImport("UUSBD.dll")]
        public static extern int Uusbd_OpenPipe(Int32 hUSB, byte Interface_num, byte pipe_num);

        [DllImport("UUSBD.dll")]
        public static extern int Uusbd_AbortPipe(Int32 hFile);

        [DllImport("UUSBD.dll")]
        public static extern int Uusbd_ResetDevice(Int32 hUsb);

        [DllImport("UUSBD.dll")]
        public static extern int Uusbd_Close(Int32 hUsb);

        [DllImport("kernel32.dll")]
        public static extern int CloseHandle(Int32 hObject);

        /// <summary>
        /// lpOverlapped is an integer so 0 can be passed as a null pointer, meaning no OVERLAPPED
        /// structure is used.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern Boolean WriteFile(Int32 hFile,
                                               IntPtr lpBuffer,
                                               Int32 nNumberOfBytesToWrite,
                                               out Int32 lpNumberOfBytesWritten,
                                               Int32 lpOverlapped);

        [DllImport("kernel32.dll")]
        public static extern Boolean ReadFile(Int32 hFile,
                                              IntPtr lpBuffer,
                                              Int32 nNumberOfBytesToRead,
                                              out Int32 lpNumberOfBytesRead,
                                              Int32 lpOverlapped);

        /// <summary>
        /// USBデバイスのフラグを初期化
        /// </summary>
        public static void Usb_Flg_Init()
        {
            // Same closed state that Usb_Unload leaves behind.
            Handle_USB = -1;
            Handle_BULK_OUT = -1;
            Handle_BULK_IN = -1;

            USB_Load_Flg = false;
        }

        /// <summary>
        /// USBデバイスのロード
        /// </summary>
        /// <returns></returns>
        public static bool Usb_Load()
        {
            bool result = false;

            // When already loaded it returns true without reopening, which is why Usb_Port_Open
            // unloads first.
            if (USB_Load_Flg == false)
            {
                //デバイスドライバ利用開始（記載済みのデバイスドライバから対象を全て検索）
                //UUSBD.dllに関しては、shift-jisで文字をコーディングしている。UTF-8で保存すると、よみこめないので注意

                // VENDOR, PRODUCT,BcDdevice に対応するデバイスの接続を探す。
                Handle_USB = Uusbd_Open_mask(	UU_MASK_PRODUCT | UU_MASK_VENDOR ,
						                                0,
						                                0,
						                                VENDOR,
						                                PRODUCT_ID,
						                                0);
                if (Handle_USB == -1)   //接続していない場合
                {
                    //現在新規開発のIVH-1000に付属 改シミュレータと、旧シミュレータは、VIDとPIDが異なる。
                    // ここでは新しい改シミュレータのVIDとPIDで探査を行う。
                    Handle_USB = Uusbd_Open_mask(	UU_MASK_PRODUCT | UU_MASK_VENDOR ,
						                                    0,
						                                    0,
						                                    VENDOR_NEW,
						                                    PRODUCT_ID_NEW,
						                                    0);
                }

                // Pipe 0 of interface 0 becomes the output and pipe 1 the input. The flag is set
                // only when the device and both pipes are open, so a partial open returns false
                // with some handles still set.
                if (Handle_USB != -1)
                {
                    //出力（OUT）を初期化
                    Handle_BULK_OUT = Uusbd_OpenPipe(Handle_USB, 0, 0);
                    if (Handle_BULK_OUT != -1)
                    {
                        //入力（IN）を初期化
                        Handle_BULK_IN = Uusbd_OpenPipe(Handle_USB, 0, 1);

                        if (Handle_BULK_IN != -1)
                        {
                            result = true;
                            USB_Load_Flg = true;
                        }
                    }
                }
            }
            else
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// USBデバイスのアンロード
        /// </summary>
        public static void Usb_Unload()
        {
            // Both pipes are aborted before their handles close, then the device is reset and
            // closed, and every handle ends at -1 so the next Usb_Load starts fresh.
            Uusbd_AbortPipe(Handle_BULK_OUT);
            Uusbd_AbortPipe(Handle_BULK_IN);

            if (Handle_BULK_OUT != -1)
            {
                CloseHandle(Handle_BULK_OUT);
            }
            Handle_BULK_OUT = -1;

            if (Handle_BULK_IN != -1)
            {
                CloseHandle(Handle_BULK_IN);
            }
            Handle_BULK_IN = -1;

            Uusbd_ResetDevice(Handle_USB);
            Uusbd_Close(Handle_USB);

            if (Handle_USB != -1)
            {
                USB_Load_Flg = false;
            }
            Handle_USB = -1;
        }

        /// <summary>
        /// USBデバイスのオープン
        /// </summary>
        /// <returns></returns>
        public static bool Usb_Port_Open()
        {
            bool result = false;

            // Unloading first stops Usb_Load from returning early on a stale flag; on failure the
            // second unload releases any pipe or device handle that was opened.
            Usb_Unload();
            if (Usb_Load() == true)
            {
                result = true;
            }
            if (result == false)
            {
                Usb_Unload();
            }
            return result;
        }

        /// <summary>
        /// USB送信（文字列）
        /// </summary>
        /// <param name="send_strings"></param>
        /// <returns></returns>
        public static bool Usb_Bulk_Out_Strings(string send_strings)
        {
            bool result;

            // ASCII gives one byte per character, so the string length equals the byte count
            // ("#E2P_READ" sends 9 bytes), and characters outside ASCII are sent as '?'.
            if (Usb_Bulk_Out_Bytes(Encoding.ASCII.GetBytes(send_strings), send_strings.Length))
            {
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// USB受信（文字列）
        /// </summary>
        /// <param name="rcv_strings"></param>
        /// <returns></returns>
        public static bool Usb_Bulk_In_Strings(ref string rcv_strings)
        {
            bool result;
            // Sized to one full packet, since Usb_Bulk_In_Bytes may copy up to 64 bytes into it.
            byte[] rcv_byte = new byte[USB_PACKET_MAX_BYTE];
            int length = 0;
            rcv_strings = "";

            if (Usb_Bulk_In_Bytes(ref rcv_byte, ref length))
            {
                for (int i = 0; i < length; i++)
                {
                    // Zero bytes are dropped and every other byte becomes the char with the same
                    // code, so zero padding disappears. A successful read of zero bytes returns
                    // true with an empty string.
                    if (rcv_byte[i] > 0)
                    {
                        rcv_strings = rcv_strings + Convert.ToChar(rcv_byte[i]);
                    }
                }
                result = true;
            }
            else
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// USB送信（バイト）
        /// </summary>
        /// <param name="send_byte"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static bool Usb_Bulk_Out_Bytes(byte[] send_byte, int length)
        {
            bool result = false;
            // The bytes are copied into unmanaged memory for WriteFile, and the finally block
            // frees that memory even if the copy or write throws.
            IntPtr lpWrite = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(System.Byte)) * length);
            try
            {
                Marshal.Copy(send_byte, 0, lpWrite, length);

                if (WriteFile(Handle_BULK_OUT, lpWrite, length, out int write_bytes, 0))
                {
                    result = true;
                }
            }
            finally
            {
                Marshal.FreeCoTaskMem(lpWrite);
            }

            return result;
        }

        /// <summary>
        /// USB受信（バイト）
        /// </summary>
        /// <param name="rcv_byte"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static bool Usb_Bulk_In_Bytes(ref byte[] rcv_byte, ref int length)
        {
            bool result = false;
            length = 0;
            // Each read asks for a full 64-byte packet. Only the bytes actually read are copied
            // back and reported through length, so rcv_byte must hold at least 64 elements.
            IntPtr lpRead = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(System.Byte)) * USB_PACKET_MAX_BYTE); //データ保存用変数
            try
            {
                if (ReadFile(Handle_BULK_IN, lpRead, USB_PACKET_MAX_BYTE, out int read_bytes, 0))
                {
                    Marshal.Copy(lpRead, rcv_byte, 0, read_bytes);
                    length = read_bytes;
                    result = true;
                }
            }
            finally
            {
                Marshal.FreeCoTaskMem(lpRead);
            }

            return result;
        }
    }
}
