namespace ObsaTra.Properties
{
    using System.Drawing;

    internal class Resources
    {
        internal Resources()
        {
        }

        private static Bitmap Blank(int size)
        {
            Bitmap bitmap = new Bitmap(size, size);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.Transparent);
            }
            return bitmap;
        }

        internal static Bitmap Abbruch_On_16px => Blank(16);
        internal static Bitmap Abbruch_On_32px => Blank(32);
        internal static Bitmap ActModulNr => Blank(32);
        internal static Bitmap Add_On_16px => Blank(16);
        internal static Bitmap Add_On_32px => Blank(32);
        internal static Bitmap Arrow_Left => Blank(32);
        internal static Bitmap Arrow_right => Blank(32);
        internal static Bitmap ArrowToLeft => Blank(32);
        internal static Bitmap ArrowToLeft_inactive => Blank(32);
        internal static Bitmap ArrowToRight => Blank(32);
        internal static Bitmap ArrowToRight_inactive => Blank(32);
        internal static Bitmap Autostart_Off_16px => Blank(16);
        internal static Bitmap Autostart_On_32px => Blank(32);
        internal static Bitmap Buchungstaste_On_16px => Blank(16);
        internal static Bitmap Buchungstaste_On_32px => Blank(32);
        internal static Bitmap Circuitboard_On_16px => Blank(16);
        internal static Bitmap ColorEdit_16px => Blank(16);
        internal static Bitmap dalretia_logo_blau => Blank(32);
        internal static Bitmap Dauerportion_Off_32px => Blank(32);
        internal static Bitmap Dauerportion_On_16px => Blank(16);
        internal static Bitmap Dauerportion_On_32px => Blank(32);
        internal static Bitmap Delete_On_16px => Blank(16);
        internal static Bitmap Delete_On_32px => Blank(32);
        internal static Bitmap Device_On_16px => Blank(16);
        internal static Bitmap Device_On_32px => Blank(32);
        internal static Bitmap DIP_OFF_OFF => Blank(32);
        internal static Bitmap DIP_OFF_ON => Blank(32);
        internal static Bitmap DIP_ON_OFF => Blank(32);
        internal static Bitmap DIP_ON_ON => Blank(32);
        internal static Bitmap Display => Blank(32);
        internal static Bitmap displays_32 => Blank(32);
        internal static Bitmap Download_16px => Blank(16);
        internal static Bitmap Download_32px => Blank(32);
        internal static Bitmap Duplicate_32px => Blank(32);
        internal static Bitmap Edit_On_16px => Blank(16);
        internal static Bitmap Error_On_16px => Blank(16);
        internal static Bitmap Error_On_32px => Blank(32);
        internal static Bitmap Extern_Starttaste_On_16px => Blank(16);
        internal static Bitmap filter_empty_16px => Blank(16);
        internal static Bitmap filter_full_16px => Blank(16);
        internal static Bitmap folder_16px => Blank(16);
        internal static Bitmap Folgekredit_Off_32px => Blank(32);
        internal static Bitmap Folgekredit_On_16px => Blank(16);
        internal static Bitmap Folgekredit_On_32px => Blank(32);
        internal static Bitmap FontEdit_16px => Blank(16);
        internal static Bitmap Fruehstueck_Off_32px => Blank(32);
        internal static Bitmap Fruehstueck_On_32px => Blank(32);
        internal static Bitmap Info_On_16px => Blank(16);
        internal static Bitmap Info_On_32px => Blank(32);
        internal static Bitmap Laptop => Blank(32);
        internal static Bitmap main_product_icon_32x32 => Blank(32);
        internal static Bitmap next_16px => Blank(16);
        internal static Bitmap NoResponce_16px => Blank(16);
        internal static Bitmap obsatra_assistent_32px => Blank(32);
        internal static Bitmap Offenausschank_On_16px => Blank(16);
        internal static Bitmap Offenausschank_On_32px => Blank(32);
        internal static Bitmap Offline_16px => Blank(16);
        internal static Bitmap Ok_On_16px => Blank(16);
        internal static Bitmap Ok_On_32px => Blank(32);
        internal static Bitmap Online_16px => Blank(16);
        internal static Bitmap pause_icon_32x32_blue => Blank(32);
        internal static Bitmap Personal_Off_32px => Blank(32);
        internal static Bitmap Personal_On_16px => Blank(16);
        internal static Bitmap Personal_On_32px => Blank(32);
        internal static Bitmap Pooltaste_Off_16px => Blank(16);
        internal static Bitmap Pooltaste_On_16px => Blank(16);
        internal static Bitmap Pooltaste_On_32px => Blank(32);
        internal static Bitmap Pourer_On_16px => Blank(16);
        internal static Bitmap Pourer_On_32px => Blank(32);
        internal static Bitmap Refresh_16px => Blank(16);
        internal static Bitmap Refresh_32px => Blank(32);
        internal static Bitmap Resize_16px => Blank(16);
        internal static Bitmap SA16_Module => Blank(32);
        internal static Bitmap SA21_Module => Blank(32);
        internal static Bitmap Save_64px => Blank(64);
        internal static Bitmap Scale_On_16px => Blank(16);
        internal static Bitmap Scale_On_32px => Blank(32);
        internal static Bitmap Schanksäule_SSA16 => Blank(32);
        internal static Bitmap Schanksäule_SSA21 => Blank(32);
        internal static Bitmap Search_16px => Blank(16);
        internal static Bitmap Search_Cancel_16px => Blank(16);
        internal static Bitmap settings => Blank(32);
        internal static Bitmap Speichern_On_16px => Blank(16);
        internal static Bitmap Speichern_On_32px => Blank(32);
        internal static Bitmap Start_Restmenge_On_32px => Blank(32);
        internal static Bitmap Start_Unterbrechung_On_32px => Blank(32);
        internal static Bitmap Sub_On_16px => Blank(16);
        internal static Bitmap syrup_icon_32x32_red => Blank(32);
        internal static Bitmap Template_Create_32 => Blank(32);
        internal static Bitmap Template_Play_32 => Blank(32);
        internal static Bitmap Terminierung_On_16px => Blank(16);
        internal static Bitmap Upload => Blank(32);
        internal static Bitmap UserLevelExpert => Blank(32);
        internal static Bitmap Warning_On_16px => Blank(16);
        internal static Bitmap Warning_On_32px => Blank(32);
        internal static Bitmap Zapfmaske_Starttaste_On_32px => Blank(32);
        internal static Bitmap Zapftaste_On_16px => Blank(16);
        internal static Bitmap Zapftaste_On_FR_AL_32px => Blank(32);
        internal static Bitmap Zapftaste_On_FR_DL_32px => Blank(32);
        internal static Bitmap Zapftaste_On_FR_ST_32px => Blank(32);
    }
}
