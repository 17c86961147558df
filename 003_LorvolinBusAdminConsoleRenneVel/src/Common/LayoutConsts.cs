/*
 * Gathers fixed pixel sizes, margins and tab counts for the console's views, with no logic at all.
 * Each member is const, so its value is compiled into every place that reads it, and a change
 * takes effect only after those places are rebuilt. Many names end in their own value, as in
 * Common_Btn_Width_92 = 92, so editing such a value without renaming leaves the name stating the
 * old number. Several values are repeated under different names, and margins come in both int and
 * double forms, so a layout change has to find every copy by value rather than by one name.
 */
namespace Lorvolin.Bus.AdminConsole.RenneVel.Common
{
    public class LayoutConsts
    {
        /// <summary>
        /// The 40 by 180 set-button size is repeated in ViewHeight_SettingBtn/ViewWidth_SettingBtn
        /// and in the heatmap update-button constants. These are separate names, so changing this
        /// pair leaves the others at 40 and 180.
        /// </summary>
        public const int Common_Set_Btn_Height = 40;
        public const int Common_Set_Button_Width = 180;
        public const int Common_Expander_Close_Height = 60;
        /// <summary>
        /// Common button height : 40
        /// </summary>
        public const int Common_Btn_Height_40 = 40;

        /// <summary>
        /// Common button width : 50
        /// </summary>
        public const int Common_Btn_Width_50 = 50;

        /// <summary>
        /// Common button width : 92
        /// </summary>
        public const int Common_Btn_Width_92 = 92;

        /// <summary>
        /// Same 304 and 830 as ViewWidth_Common_304 and ViewHeight_Common_830 further down.
        /// </summary>
        public const int Common_ViewWidth_304 = 304;
        public const int Common_ViewHeight_830 = 830;

        public const int Common_ColumnWidth_10 = 10;

        public const int Common_Card_Padding_10 = 10;

        /// <summary>
        /// These margins are int; the Margin_Common_* group further down holds equal amounts such
        /// as 0, 10 and 12 typed as double.
        /// </summary>
        public const int Common_Margin_Left_0 = 0;
        public const int Common_Margin_Left_10 = 10;
        public const int Common_Margin_Left_20 = 20;

        public const int Common_Margin_Right_0 = 0;
        public const int Common_Margin_Right_10 = 10;

        public const int Common_Margin_Top_0 = 0;

        public const int Common_Margin_Bottom_0 = 0;
        public const int Common_Margin_Bottom_5 = 5;
        public const int Common_Margin_Bottom_10 = 10;
        public const int Common_Margin_Bottom_12 = 12;

        public const int Common_SettingPage_Margin_Left_12 = 12;
        public const int Common_SettingPage_Margin_Right_24 = 24;

        public const int Common_TimePicker_Width = 75;

        /// <summary>
        /// Common IconButton Padding : 10
        /// </summary>
        public const int Common_IconButton_Padding_10 = 10;

        public const int Common_Width_5 = 5;

        public const int Common_ReSetButton_Size_30 = 30;

        public const int Common_Detail_Card_Height_50 = 50;
        public const int Common_Detail_Card_Height_52 = 52;
        public const int Common_EnlargeWindow_Width_320 = 320;
        public const int Common_DataGrid_Scroll_Width = 17;
        public const int Common_DataGrid_Padding_10 = 10;

        /// <summary>
        /// The small and normal auth card heights are 20 apart (340 against 360).
        /// </summary>
        public const int User_Host_Auth_Card_Height_Small = 340;
        public const int User_Host_Auth_Card_Height = 360;

        public const int Common_Window_Border_Width_Left = 1;
        public const int Common_Window_Border_Width_Right = 1;

        public const int Common_TextBlock_LineHeight = 25;

        public const int Thumbnail_Margin_Right_3 = 3;

        /// <summary>
        /// The open menu width of 320 equals MenuColumnWidth and Common_EnlargeWindow_Width_320, so
        /// changing one of them does not move the others.
        /// </summary>
        public const int Menu_Open_Width = 320;
        public const int Menu_Close_Width = 44;

        /// <summary>
        /// Default of 340 with a floor of 180; Lorvolin_Alarm_Width_Min below uses the same 180
        /// floor against a 644 default.
        /// </summary>
        public const int Basic_Width_Default = 340;
        public const int Basic_Width_Min = 180;
        public const int Basic_Basic_Margin_Left = 10;
        public const int Basic_Basic_Margin_Down = 10;

        //Overlay
        public const int Overlay_Margin_Left = 12;
        public const int Overlay_Margin_Up = 10;
        public const int Overlay_Margin_Right = 10;
        public const int Overlay_Margin_Down = 10;
        public const int Overlay_File_Margin_Up = 4;
        public const int Overlay_Position_Margin_Up = 10;
        public const int Overlay_XY_Margin_Up = 4;
        public const int Overlay_Color_Selection_Margin_Up = 4;
        public const int ImageQuality_White_Balance_Set_Btn_Height = 45;
        public const int ImageQuality_White_Balance_Set_Btn_Width = 32;
        public const int ImageQuality_White_Balance_Set_Btn_Margin_Down = 10;

        /// <summary>
        /// These are counts of tabs, not pixels, unlike the members around them.
        /// </summary>
        public const int PrivacyPageTabCount = 4;
        public const int ViqsPageTabCount = 4;

        public const int Zoom_Reset_Btn_Width = 50;
        public const int Zoom_Reset_Btn_Height = 36;
        public const int Zoom_Execute_Btn_Height = 40;
        public const int Zoom_Execute_Btn_Width = 92;

        public const int Zoom_Row_Height_10 = 10;
        public const int Zoom_Row_Height_20 = 20;

        public const int SCD_Area_Draw_Btn_Height = 36;
        public const int SCD_Area_Draw_Btn_Width = 36;

        public const int SCD_Area_Delete_Btn_Height = 36;
        public const int SCD_Area_Delete_Btn_Width = 36;

        /// <summary>
        /// AiVmdDetailExpanderOpenedHeight
        /// </summary>
        public const int AiVmdDetailExpanderOpenedHeight = 160;

        /// <summary>
        /// AiVmdDetailExpanderClosedHeight
        /// </summary>
        public const int AiVmdDetailExpanderClosedHeight = 24;

        /// <summary>
        /// AiVmdPageBorderExpanderOpenedHeight
        /// </summary>
        public const int AiVmdPageBorderExpanderOpenedHeight = 216;

        /// <summary>
        /// AiVmdPageBorderExpanderClosedHeight
        /// </summary>
        public const int AiVmdPageBorderExpanderClosedHeight = 80;

        /// <summary>
        /// The AiVmd expander heights above keep the page border 56 taller than the detail in both
        /// states (216 - 160 and 80 - 24). The AiOccupancy set below repeats the same four numbers.
        /// This member is a tab count, not a height.
        /// </summary>
        public const int AiVmdPageTabCount = 4;

        /// <summary>
        /// AiOccupancyDetailExpanderOpenedHeight
        /// </summary>
        public const int AiOccupancyDetailExpanderOpenedHeight = 160;

        /// <summary>
        /// AiOccupancyDetailExpanderClosedHeight
        /// </summary>
        public const int AiOccupancyDetailExpanderClosedHeight = 24;

        /// <summary>
        /// AiOccupancyPageBorderExpanderOpenedHeight
        /// </summary>
        public const int AiOccupancyPageBorderExpanderOpenedHeight = 216;

        /// <summary>
        /// AiOccupancyPageBorderExpanderClosedHeight
        /// </summary>
        public const int AiOccupancyPageBorderExpanderClosedHeight = 80;

        //Alarm
        public const int Lorvolin_Alarm_Width_Default = 644;
        public const int Lorvolin_Alarm_Width_Min = 180;
        /// <summary>
        /// Left margin of 3 for the auth cards whose heights, 340 and 360, are set earlier.
        /// </summary>
        public const int User_Host_Auth_Card_Margin_Left = 3;

        //Action schedule
        public const double Schedule_Column_Width_47point5 = 47.5;
        /// <summary>
        /// The 47.5 column widths are double because the value is fractional; the combo box and
        /// table widths beside them are whole numbers and stay int.
        /// </summary>
        public const int Action_Schedule_ComBox_Width_80 = 80;
        public const double Action_Schedule_Column_Width_47point5 = 47.5;
        public const int Action_Schedule_Table_Width_584 = 584;

      


        public const int Heatmap_Confirm_ViewHeight_UpdateBtn = 40;
        public const int Heatmap_Confirm_ViewWidth_UpdateBtn = 180;
        /// <summary>
        /// The three heatmap confirm heights, 597, 615 and 635, step up by 18 and then by 20, while
        /// the width of 420 is shared.
        /// </summary>
        public const int Heatmap_Confirm_Width_420 = 420;
        public const int Heatmap_Confirm_Height_597 = 597;
        public const int Heatmap_Confirm_Height_615 = 615;
        public const int Heatmap_Confirm_Height_635 = 635;
        public const int ViewWidth_Common_304 = 304;
        public const int ViewWidth_Common_700 = 700;
        public const int ViewHeight_Common_550 = 550;

        public const int ViewWidth_Common_628 = 628;
        public const int ViewHeight_Common_818 = 818;
        public const int ViewWidth_Common_826 = 826;

        /// <summary>
        /// 826 appears as both a width and a height, so ViewWidth_Common_826 by
        /// ViewHeight_Common_826 is square.
        /// </summary>
        public const int ViewHeight_Common_826 = 826;
        public const int ViewHeight_Common_830 = 830;
        public const int ViewHeight_Common_895 = 895;
        public const int ViewHeight_Common_960 = 960;
        public const int ViewHeight_Common_720 = 720;
        public const int ViewWidth_Common_1280 = 1280;

        public const int ViewHeight_LensDistortion = 300;
        public const int ViewHeight_MotionDetectionArea = 665;

        public const int ViewWidth_Schedule = 800;
        public const int ViewWidth_ActionSchedule = 800;

        /// <summary>
        /// 1280 by 800, with the same width as ViewWidth_Common_1280.
        /// </summary>
        public const int ViewWidth_EnlargeThumbnail = 1280;
        public const int ViewHeight_EnlargeThumbnail = 800;
        public const int ViewHeight_Common_404 = 404;

        public const int TitleRowHeight_EnlargeThumbnail = 82;
        public const int MenuColumnWidth = 320;

        public const int TitleCardHeight1 = 42;
        public const int TitleCardHeight2 = 62;

        public const int ViewWidth_SettingBtn = 180;
        public const int ViewHeight_SettingBtn = 40;

        /// <summary>
        /// These margins are double. Margin_Common_Left12 and Margin_Common_Right12 are 12 like
        /// Common_SettingPage_Margin_Left_12, and Margin_SettingPageRight24 below is 24 like
        /// Common_SettingPage_Margin_Right_24.
        /// </summary>
        public const double Margin_Common_Left0 = 0;
        public const double Margin_Common_Left12 = 12;
        public const double Margin_Common_Left15 = 15;
        public const double Margin_Common_Left16 = 16;

        public const double Margin_Common_Top0 = 0;
        public const double Margin_Common_Top10 = 10;

        public const double Margin_Common_Right0 = 0;
        public const double Margin_Common_Right12 = 12;

        public const double Margin_Common_Bottom0 = 0;
        public const double Margin_Common_Bottom10 = 10;

        public const double Margin_CameraInfoTop20 = 20;
        public const double Margin_CameraInfoBottom20 = 20;

        public const double Margin_SettingPageRight24 = 24;

        public const double Margin_SettingStatusTop20 = 20;
        public const double Margin_SettingStatusBottom20 = 20;

        //DetectionInfo Maintenance
        public const int AiLineCountDetailOnExpanderOpenedHeight = 160;
        /// <summary>
        /// With detail on, the opened page border is 56 above the opened detail (216 - 160), the
        /// same gap as the AiVmd set. With detail off, the opened pair is 125 and 194, which are 69
        /// apart.
        /// </summary>
        public const int AiLineCountDetailOffExpanderOpenedHeight = 125;
        public const int AiLineCountDetailExpanderClosedHeight = 24;
        public const int AiLineCountPageBorderDetailOnExpanderOpenedHeight = 216;
        public const int AiLineCountPageBorderExpanderClosedHeight = 80;
        public const int AiLineCountPageBorderDetailOffExpanderOpenedHeight = 194;
        public const int AiLineCountPageBorderDetailOffExpanderClosedHeight = 90;
        public const int AiLineCountPageBorderDetailOffExpanderOpenedConstHeight = 25;
        public const int AiLineCountPageBorderDetailOffExpanderClosedConstHeight = 35;
        /// <summary>
        /// A whole number stored as double, so arithmetic with it yields double without a cast.
        /// </summary>
        public const double AiLineCountInImageSize = 224;

        //Heatmap
        public const int AiHeatMapExpanderOpenedHeight = 110;
        /// <summary>
        /// The heatmap page border heights exceed the expander heights by 27 when open (137 - 110)
        /// and by 20 when closed (50 - 30).
        /// </summary>
        public const int AiHeatMapDetailExpanderClosedHeight = 30;
        public const int AiHeatMapPageBorderExpanderOpenedHeight = 137;
        public const int AiHeatMapPageBorderExpanderClosedHeight = 50;
        public const int HeatMap_CurGrid_Height_320 = 320;
        public const int HeatMap_LiveControl_Width_320 = 320;
        public const int HeatMap_LiveControl_Height_320 = 320;


        //AI Mask Area Setting
        public const int AiMaskAreaSettingExpanderOpenedHeight = 65;
        public const int AiMaskAreaSettingExpanderClosedHeight = 24;
        /// <summary>
        /// The AI mask opened page border height of 137 is the same number as the heatmap one
        /// above.
        /// </summary>
        public const int AiMaskAreaPageBorderExpanderOpenedHeight = 137;
        public const int AiMaskAreaPageBorderExpanderOpenedConstHeight = 38;
        public const int AiMaskAreaPageBorderExpanderClosedHeight = 97;

        /// <summary>
        /// Icon button sizes appear in the order 36, 24, 32, 54, 64, not ascending; each value
        /// matches its name suffix.
        /// </summary>
        public const int CONST_COMMON_ICON_BUTTON_36 = 36;
        public const int CONST_COMMON_ICON_BUTTON_24 = 24;
        public const int CONST_COMMON_ICON_BUTTON_32 = 32;
        public const int CONST_COMMON_ICON_BUTTON_54 = 54;
        public const int CONST_COMMON_ICON_BUTTON_64 = 64;

        /// <summary>
        /// Confirm window of 430 by 230; the progress ring below is 130, which fits inside that
        /// height.
        /// </summary>
        public const int CONST_COMMON_CONFIRM_WINDOW_WIDTH = 430;
        public const int CONST_COMMON_CONFIRM_WINDOW_HEIGHT = 230;

        public const int CONST_COMMON_PROGRESS_WINDOW_RING_SIZE = 130;

        public const double DELETE_COMBOBOX_WIDTH = 260.0;

        public const int SETTING_PAGE_BORDER_MARGE_WIDTH = 36;
        /// <summary>
        /// Evaluates to 24 at compile time, the same as Common_SettingPage_Margin_Right_24 and
        /// Margin_SettingPageRight24. The 12 here has to track the icon width given in the trailing
        /// note.
        /// </summary>
        public const int SETTING_PAGE_BORDER_CARD_MARGE_WIDTH = 2 * 12; //option menu expand icon width = 12
    }
}
