/*
 * Fills the client and job-history combo boxes from lists, labelling each entry as code and name
 * joined by an underscore, and then selects an entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ALSAFEN
{
    //コンボ処理クラス
    class Combo
    {
        /// <summary>
        /// 顧客コンボ更新処理
        /// </summary>
        /// <param name="client">対象コンボ</param>
        public static void Client_List_Update(ComboBox client)
        {
            //顧客一覧コンボの更新
            client.Items.Clear();
            foreach (ClassClient client_data in Global.Client_List)
            {
                client.Items.Add(client_data.Code + "_" + client_data.Name);
            }

            if (Global.Client_List.Count > 0)
            {
                //前回選択された顧客か、先頭の顧客を選択する
                if (Global.Current_Select_User == "")
                {
                    client.SelectedIndex = 0;
                }
                else
                {
                    // The remembered selection must match an item's full code_name text; IndexOf
                    // returns -1 when it does not, which leaves nothing selected.
                    client.SelectedIndex = client.Items.IndexOf(Global.Current_Select_User);
                }
            }
        }

        /// <summary>
        /// 履歴一覧コンボ更新処理
        /// </summary>
        /// <param name="history">対象コンボ</param>
        public static void History_List_Update(ComboBox history, List<ClassHistory> history_list)
        {
            //履歴一覧コンボの更新
            history.Items.Clear();
            foreach (ClassHistory history_data in history_list)
            {
                history.Items.Add(history_data.JobCode + "_" + history_data.JobName);
            }

            if (history_list.Count > 0)
            {
                // History always opens on the first entry; an empty list leaves the combo with no
                // selection.
                history.SelectedIndex = 0;
            }
        }
    }
}
