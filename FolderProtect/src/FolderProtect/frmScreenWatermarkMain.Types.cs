/*
 * Declares the data shapes used by the watermark form: a plain options struct, fixed-layout
 * structs that describe one watermark profile, and enums of option codes. TypeWatermark nests four
 * text blocks and four image blocks by value, so a whole profile is one contiguous block whose
 * size is set by the SizeConst values. The enums carry explicit numbers, so stored or marshaled
 * integers map straight to their members.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using BannerDesigner.Core;

namespace FolderProtect
{
    public partial class frmScreenWatermarkMain : Telerik.WinControls.UI.RadForm, IMyScreenWatermarkCloseInterface
    {
        #region 增加/删除/修改字段
        /// <summary>
        /// Holds startup and hotkey choices as managed booleans and has no layout attributes,
        /// unlike the marshal-shaped structs below.
        /// </summary>
        private struct MainOptionType
        {
            public bool bAutoRun;
            public bool bHotKey;
            public bool bHotKey_Ctrl;
            public bool bHotKey_Alt;
            public bool bHotKey_Shift;
            public int HotKey_Index;
        }
        /// <summary>
        /// Sequential layout with 4-byte packing fixes field order and alignment when marshaled,
        /// and Unicode makes each by-value string a UTF-16 buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
        [Serializable]
        private struct TypeWMImage
        {
            /// <summary>
            /// Flags are stored as int, so each is a 4-byte field in the marshaled layout.
            /// </summary>
            public int isUsed;
            /// <summary>
            /// ByValTStr inlines a buffer of SizeConst characters, and one slot holds the
            /// terminating null, so at most 1023 characters fit and longer strings are cut when
            /// marshaled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string wmImageFile;
            public int wmImageRatio;
            public int wmImagePosition;
            public int wmImagePosition_x;
            public int wmImagePosition_y;
            public int wmImageDensity;
        }
        [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
        [Serializable]
        private struct TypeWMText
        {
            public int isUsed;
            /// <summary>
            /// This is the largest field at 16384 UTF-16 characters, or 32768 bytes, so each
            /// TypeWMText takes over 32 KB when marshaled.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 16384)]
            public string wmText;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 100)]
            public string wmTextFontName;
            public int wmTextFontSize;
            public int wmTextStyle;
            public int wmTextColor;
            public int wmTextAngle;
            public int wmTextPosition;
            public int wmTextPosition_x;
            public int wmTextPosition_y;
            public int wmTextDensity;
            public int wmTextAlign;
            public int wmTextIsBoxUsed;
            public int wmTextBoxColor;
            public int wmTextBoxTransparent;
            public int wmRepeat;
            public int wmRepeatLineInt;
            public int wmRepeatCount;
            public int wmIsOutlineUsed;
            public int wmOutlineColor;
            public int wmOutlineTransparent;
            public int wmOutlineWidth;
        }
        [StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
        [Serializable]
        private struct TypeWatermark
        {
            public int isUsed;
            public int isGuideLine;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string AccountID;
            public int UserLastInput_IsUsed;
            public int UserLastInput_Interval;
            public int UserLastInput_Transparent;
            /// <summary>
            /// The four text slots and four image slots are embedded by value in this order, so
            /// reordering them or changing any SizeConst shifts every later offset.
            /// </summary>
            public TypeWMText wmText_01;
            public TypeWMText wmText_02;
            public TypeWMText wmText_03;
            public TypeWMText wmText_04;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1024)]
            public string InvisibleWM;
            public TypeWMImage wmImage_01;
            public TypeWMImage wmImage_02;
            public TypeWMImage wmImage_03;
            public TypeWMImage wmImage_04;
        }
        #endregion

        private enum WMDatumPoint
        {
            WM_Twip_LeftUpper = 0,
            WM_Ratio_LeftUpper = 1,
            WM_Twip_RightBotton = 2,
            WM_Ratio_RightBotton = 3,
        }

        private enum WMHowTo
        {
            WM_AlwaysAllow = 0,
            WM_Ask = 1,
            WM_Ignore = 2,
        }

        private enum WMPage
        {
            WM_Page_First = 0,
            WM_Page_Normal = 1,
            WM_Page_Even = 2,
            WM_Page_Odd = 3,
        }

        /// <summary>
        /// The values are not contiguous, since 16 and 17 are skipped and custom placement is 99,
        /// so they cannot be range-checked as 1 to N or used as array indexes.
        /// </summary>
        private enum WMPosition
        {
            WM_Fit_Stretch = 1,
            WM_Fit_Width = 2,
            WM_Fit_Center = 3,
            WM_Fit_Tile = 4,
            WM_Left_Top = 5,
            WM_Left_Middle = 6,
            WM_Left_Bottom = 7,
            WM_Center_Top = 8,
            WM_Center_Middle = 9,
            WM_Center_Bottom = 10,
            WM_Right_Top = 11,
            WM_Right_Middle = 12,
            WM_Right_Bottom = 13,
            WM_Diagonal = 14,
            WM_Diagonal_Reverse = 15,
            WM_Corner = 18,
            WM_Corner_Ignore_Align = 19,
            WM_User_Defined = 99,
        }

        private enum WMType
        {
            WM_Type_FirstDiff = 0,
            WM_Type_Normal = 1,
        }

        /// <summary>
        /// Numbering starts at 1, so default(WatermarkFile), which is 0, matches no member.
        /// </summary>
        private enum WatermarkFile
        {
            Printer = 1,
            Preview = 2,
        }

        /// <summary>
        /// Also starts at 1, so an unset value of 0 is neither allow nor disallow.
        /// </summary>
        private enum WatermarkProcessType
        {
            AllowProcess = 1,
            DisallowProcess = 2,
        }

        /// <summary>
        /// Starts at 0, so an unset WatermarkType field reads as Text.
        /// </summary>
        private enum WatermarkType
        {
            Text = 0,
            Image = 1,
            QRCode = 2,
        }
    }
}
