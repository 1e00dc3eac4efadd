/*
 * Keeps user settings under HKEY_CURRENT_USER and copies them into Global. Check_Registry reads
 * the save folder, the colour mode and the IV and PV curve colours, using built-in defaults for
 * anything missing or unreadable. The Write methods store the current Global values back. Values
 * are kept as strings, and colours as decimal integers from Program.Color_Translate_To_Int.
 * Registry exceptions are caught here, so a failed read simply leads to the default.
 */
using Microsoft.Win32;

namespace ALSAFEN
{
    class Registry
    {
        //定数
        const string Registry_Software_Key = @"SOFTWARE\Zenrorel\SDT-1600\System"; //レジストリキー（保存先）
        const string Registry_Report_Key = @"SOFTWARE\Zenrorel\SDT-1600\System\Report"; //レジストリキー（レポート印刷）
        const string Registry_Color_Key = @"SOFTWARE\Zenrorel\SDT-1600\System\Report\Color"; //レジストリキー（波形カラー）
        const string Registry_String = "string"; //レジストリ文字列
        const string Registry_DWORD = "int"; //レジストリ数値

        /// <summary>
        /// レジストリのチェック
        /// </summary>
        public static void Check_Registry()
        {
            //保存先フォルダ名取得
            if (Registry_Read(Registry_Software_Key, "SaveFolder", Registry_String, out string save_folder) == false)
            {
                // The fallback applies when the value is absent and also when it cannot be read as
                // a string.
                save_folder = @"C:\SOLAR_DATA\BRAVANIA_SOFTWARE";
            }
            Global.Save_Folder_Name = save_folder;

            //波形のカラーモードフォーマット取得
            if (Registry_Read(Registry_Report_Key, "WaveColorMode", Registry_String, out string wave_mode) == false)
            {
                wave_mode = Global.WAVE_COLOR_MODE_COMMON;
            }
            Global.Wave_Color_Mode = wave_mode;

            //波形のカラー取得
            Registry_WaveColor_Read();
        }

        /// <summary>
        /// 保存先フォルダ名書き込み
        /// </summary>
        public static void Registry_Save_Folder_Write()
        {
            Registry_Write(Registry_Software_Key, "SaveFolder", Registry_String, Global.Save_Folder_Name);
        }

        /// <summary>
        /// レポート印刷　波形のカラーモードフォーマット書き込み
        /// </summary>
        public static void Registry_Save_Wave_Color_Mode_Write(string wave_mode)
        {
            Registry_Write(Registry_Report_Key, "WaveColorMode", Registry_String, wave_mode);
        }

        /// <summary>
        /// レポート印刷　波形のカラー書き込み
        /// </summary>
        public static void Registry_WaveColor_Write()
        {
            //Iｖカーブカラー
            for (int i = 0; i < Global.Wave_IV_Color.Length; i++)
            {
                // Row i is stored under value name i + 1 in the IV or PV subkey, so array index 0
                // becomes value "1".
                string color_value = Program.Color_Translate_To_Int(Global.Wave_IV_Color[i]); //文字列に変換
                Registry_Write(Registry_Color_Key + @"\IV", (i + 1).ToString(), Registry_String, color_value);
            }

            //PVカーブカラー
            for (int i = 0; i < Global.Wave_PV_Color.Length; i++)
            {
                string color_value = Program.Color_Translate_To_Int(Global.Wave_PV_Color[i]); //文字列に変換
                Registry_Write(Registry_Color_Key + @"\PV", (i + 1).ToString(), Registry_String, color_value);
            }
        }

        /// <summary>
        /// レポート印刷　波形のカラー読み込み
        /// </summary>
        public static void Registry_WaveColor_Read()
        {
            //Iｖカーブカラー
            for (int i = 0; i < Global.Wave_IV_Color.Length; i++)
            {
                if (Registry_Read(Registry_Color_Key + @"\IV", (i + 1).ToString(), Registry_String, out string get_color_value) == false)
                {
                    // Rows without a stored value cycle through the five defaults, so rows 0, 5,
                    // 10 and so on share the first colour.
                    Global.Wave_IV_Color[i] = Global.Wave_Color_Default[i%5];
                }
                else
                {
                    // A stored value that is not an integer decodes to black.
                    Global.Wave_IV_Color[i] = Program.Int_Translate_To_Color(get_color_value); ; //Colorに変換
                }
            }

            //PVカーブカラー
            for (int i = 0; i < Global.Wave_PV_Color.Length; i++)
            {
                if (Registry_Read(Registry_Color_Key + @"\PV", (i + 1).ToString(), Registry_String, out string get_color_value) == false)
                {
                    Global.Wave_PV_Color[i] = Global.Wave_Color_Default[i%5];
                }
                else
                {
                    Global.Wave_PV_Color[i] = Program.Int_Translate_To_Color(get_color_value); //Colorに変換
                }
            }
        }

        private static bool Registry_Write(string folder, string key, string kind, string data)	//レジストリ書込み
        {

			//レジストリキーの生成
			try
			{
                // CreateSubKey opens the key for writing and creates it and any missing parent
                // keys; an exception is caught, and the method still returns true.
                using (RegistryKey folder_key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(folder))
				{
					//レジストリに値を登録
					folder_key.SetValue(key, data);

				}

			}
			catch
			{
			}

            return true;
        }

		/// <summary>
		/// The key is opened read-only. A missing key or value returns false with data empty, and a
		/// non-string value such as a DWORD makes the cast throw, which the catch also turns into
		/// false.
		/// </summary>
		private static bool Registry_Read(string folder, string key, string kind, out string data) //レジストリ読込み
		{
			bool result = false;
			data = "";

			try
			{
				//レジストリキーの生成
                using (RegistryKey folder_key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(folder, false))
				{
					if (folder_key != null)
					{
						//レジストリに登録されている値を取得
						object get_reg_data = folder_key.GetValue(key);
						if (get_reg_data != null)
						{
							data = (string)get_reg_data;
							result = true;
						}
					}
				}
			}
			catch
			{
			}

			return result;
		}
	}
}
