namespace Pelmeto.Utils {
    public partial class gtU {
        /// <summary>
        /// Zero-based positions from tc_Id at 0 to tc_BankKursuWaluty at 84. The level 0 prices sit
        /// apart at 2 and 3, and levels 1–10 follow in blocks of ten from 12.
        /// </summary>
        public enum tc {
            tc_Id, // int
            tc_IdTowar, // int
            tc_CenaNetto0, // decimal
            tc_CenaBrutto0, // decimal
            tc_WalutaId, // int
            tc_IdWalutaKurs, // int
            tc_WalutaKurs, // decimal
            tc_CenaNettoWaluta, // decimal
            tc_CenaNettoWaluta2, // decimal
            tc_CenaWalutaNarzut, // decimal
            tc_WalutaJedn, // int
            tc_PodstawaKC, // int
            /// <summary>
            /// For level N from 1 to 10: CenaNetto is at 11+N, CenaBrutto at 21+N, Zysk at 31+N,
            /// Narzut at 41+N, Marza at 51+N and KursWaluty at 72+N. For example, tc_Marza4 is 55.
            /// </summary>
            tc_CenaNetto1, // decimal
            tc_CenaNetto2, // decimal
            tc_CenaNetto3, // decimal
            tc_CenaNetto4, // decimal
            tc_CenaNetto5, // decimal
            tc_CenaNetto6, // decimal
            tc_CenaNetto7, // decimal
            tc_CenaNetto8, // decimal
            tc_CenaNetto9, // decimal
            tc_CenaNetto10, // decimal
            tc_CenaBrutto1, // decimal
            tc_CenaBrutto2, // decimal
            tc_CenaBrutto3, // decimal
            tc_CenaBrutto4, // decimal
            tc_CenaBrutto5, // decimal
            tc_CenaBrutto6, // decimal
            tc_CenaBrutto7, // decimal
            tc_CenaBrutto8, // decimal
            tc_CenaBrutto9, // decimal
            tc_CenaBrutto10, // decimal
            tc_Zysk1, // decimal
            tc_Zysk2, // decimal
            tc_Zysk3, // decimal
            tc_Zysk4, // decimal
            tc_Zysk5, // decimal
            tc_Zysk6, // decimal
            tc_Zysk7, // decimal
            tc_Zysk8, // decimal
            tc_Zysk9, // decimal
            tc_Zysk10, // decimal
            tc_Narzut1, // decimal
            tc_Narzut2, // decimal
            tc_Narzut3, // decimal
            tc_Narzut4, // decimal
            tc_Narzut5, // decimal
            tc_Narzut6, // decimal
            tc_Narzut7, // decimal
            tc_Narzut8, // decimal
            tc_Narzut9, // decimal
            tc_Narzut10, // decimal
            tc_Marza1, // decimal
            tc_Marza2, // decimal
            tc_Marza3, // decimal
            tc_Marza4, // decimal
            tc_Marza5, // decimal
            tc_Marza6, // decimal
            tc_Marza7, // decimal
            tc_Marza8, // decimal
            tc_Marza9, // decimal
            tc_Marza10, // decimal
            /// <summary>
            /// IdWaluta runs from 0 to 10, eleven columns, so IdWalutaN is at 62+N, one longer than
            /// the other blocks. KursWaluty has no level 0.
            /// </summary>
            tc_IdWaluta0, // int
            tc_IdWaluta1, // int
            tc_IdWaluta2, // int
            tc_IdWaluta3, // int
            tc_IdWaluta4, // int
            tc_IdWaluta5, // int
            tc_IdWaluta6, // int
            tc_IdWaluta7, // int
            tc_IdWaluta8, // int
            tc_IdWaluta9, // int
            tc_IdWaluta10, // int
            tc_KursWaluty1, // decimal
            tc_KursWaluty2, // decimal
            tc_KursWaluty3, // decimal
            tc_KursWaluty4, // decimal
            tc_KursWaluty5, // decimal
            tc_KursWaluty6, // decimal
            tc_KursWaluty7, // decimal
            tc_KursWaluty8, // decimal
            tc_KursWaluty9, // decimal
            tc_KursWaluty10, // decimal
            /// <summary>
            /// One date column and one bank column, at 83 and 84, follow the per-level blocks.
            /// </summary>
            tc_DataKursuWaluty, // Nullable&lt;DateTime&gt;
            tc_BankKursuWaluty // int
        }
    }
}
