using System;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using btFy13pd5uf4WC4h18;

namespace EVMEVO
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal partial class Resource1
    {
        private static object resourceMan;

        private static object resourceCulture;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Resource1()
        {
            InitializeRuntime();
            crcfQu4BwDvHeNJY5vM(this);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("EVMEVO.Resource1", GetTypeFromHandle(typeof(Resource1).TypeHandle).Assembly);
                }
                return (ResourceManager)resourceMan;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static CultureInfo get_Culture()
        {
            return (CultureInfo)resourceCulture;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal static void set_Culture(object value)
        {
            resourceCulture = value;
        }

        internal static Icon _01
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Icon)GetResourceObject(GetResourceManager(), GetString(3414), resourceCulture);
            }
        }

        internal static Bitmap _01logo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3424), resourceCulture);
            }
        }

        internal static Bitmap _01qr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3442), resourceCulture);
            }
        }

        internal static Bitmap _checked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3456), resourceCulture);
            }
        }

        internal static Bitmap _lock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3476), resourceCulture);
            }
        }

        internal static Bitmap avantar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3490), resourceCulture);
            }
        }

        internal static Bitmap bannerhide
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3508), resourceCulture);
            }
        }

        internal static Bitmap bannerhide_over
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3532), resourceCulture);
            }
        }

        internal static Bitmap BasicOper
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3566), resourceCulture);
            }
        }

        internal static Bitmap bgbanner
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3588), resourceCulture);
            }
        }

        internal static Bitmap btnExit1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3608), resourceCulture);
            }
        }

        internal static Bitmap chart1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3628), resourceCulture);
            }
        }

        internal static Bitmap chart1_hover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3644), resourceCulture);
            }
        }

        internal static Bitmap chart2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3672), resourceCulture);
            }
        }

        internal static Bitmap chart2_hover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3688), resourceCulture);
            }
        }

        internal static Bitmap CHelp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3716), resourceCulture);
            }
        }

        internal static Bitmap Choises
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3730), resourceCulture);
            }
        }

        internal static Bitmap clearS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3748), resourceCulture);
            }
        }

        internal static Bitmap clearS_down
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3764), resourceCulture);
            }
        }

        internal static Bitmap clearS_hover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3790), resourceCulture);
            }
        }

        internal static Bitmap CloseChoice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3818), resourceCulture);
            }
        }

        internal static Bitmap confirm
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3844), resourceCulture);
            }
        }

        internal static Bitmap Cprogress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3862), resourceCulture);
            }
        }

        internal static Bitmap Design
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3884), resourceCulture);
            }
        }

        internal static Bitmap endchoise_hover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3900), resourceCulture);
            }
        }

        internal static Bitmap exambg
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3934), resourceCulture);
            }
        }

        internal static Bitmap examchoise
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3950), resourceCulture);
            }
        }

        internal static Bitmap examclock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3974), resourceCulture);
            }
        }

        internal static Bitmap ExcelOper
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(3996), resourceCulture);
            }
        }

        internal static Bitmap exerclock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4018), resourceCulture);
            }
        }

        internal static Bitmap exitsystem_hover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4040), resourceCulture);
            }
        }

        internal static Bitmap faultclear
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4076), resourceCulture);
            }
        }

        internal static Bitmap faultclear_hover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4100), resourceCulture);
            }
        }

        internal static Bitmap faultfind
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4136), resourceCulture);
            }
        }

        internal static Bitmap faultfind_down
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4158), resourceCulture);
            }
        }

        internal static Bitmap faultfind_hover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4190), resourceCulture);
            }
        }

        internal static Bitmap FillIn
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4224), resourceCulture);
            }
        }

        internal static Bitmap Head
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4240), resourceCulture);
            }
        }

        internal static Bitmap help
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4252), resourceCulture);
            }
        }

        internal static Bitmap help_over
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4264), resourceCulture);
            }
        }

        internal static Bitmap Hide
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4286), resourceCulture);
            }
        }

        internal static Bitmap home_choise
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4298), resourceCulture);
            }
        }

        internal static Bitmap home_choise_hover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4324), resourceCulture);
            }
        }

        internal static Bitmap home_exam
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4362), resourceCulture);
            }
        }

        internal static Bitmap home_exam_hover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4384), resourceCulture);
            }
        }

        internal static Bitmap home_fault
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4418), resourceCulture);
            }
        }

        internal static Bitmap home_fault_hover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4442), resourceCulture);
            }
        }

        internal static Bitmap home_gift
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4478), resourceCulture);
            }
        }

        internal static Bitmap home_gift_hover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4500), resourceCulture);
            }
        }

        internal static Bitmap home_index
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4534), resourceCulture);
            }
        }

        internal static Bitmap home_index_hover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4558), resourceCulture);
            }
        }

        internal static Bitmap home_paper
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4594), resourceCulture);
            }
        }

        internal static Bitmap home_paper_hover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4618), resourceCulture);
            }
        }

        internal static Bitmap kswjj
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4654), resourceCulture);
            }
        }

        internal static Bitmap like
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4668), resourceCulture);
            }
        }

        internal static Bitmap lock_hover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4680), resourceCulture);
            }
        }

        internal static Bitmap login_header
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4704), resourceCulture);
            }
        }

        internal static Bitmap Logins
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4732), resourceCulture);
            }
        }

        internal static Bitmap Modify
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4748), resourceCulture);
            }
        }

        internal static Bitmap msginfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4764), resourceCulture);
            }
        }

        internal static Bitmap MultipleApply
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4782), resourceCulture);
            }
        }

        internal static Bitmap next
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4812), resourceCulture);
            }
        }

        internal static Bitmap nontop
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4824), resourceCulture);
            }
        }

        internal static Bitmap notlike
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4840), resourceCulture);
            }
        }

        internal static Bitmap Pinfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4858), resourceCulture);
            }
        }

        internal static Bitmap PPTOper
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4872), resourceCulture);
            }
        }

        internal static Bitmap pre
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4890), resourceCulture);
            }
        }

        internal static Bitmap progress
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4900), resourceCulture);
            }
        }

        internal static Bitmap progress_over
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4920), resourceCulture);
            }
        }

        internal static Bitmap progressbg
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4950), resourceCulture);
            }
        }

        internal static Bitmap pSign
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4974), resourceCulture);
            }
        }

        internal static Bitmap qr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4988), resourceCulture);
            }
        }

        internal static Bitmap qrlogin
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(4996), resourceCulture);
            }
        }

        internal static Bitmap qrlogin_lover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5014), resourceCulture);
            }
        }

        internal static Bitmap raw
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5044), resourceCulture);
            }
        }

        internal static Bitmap share
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5054), resourceCulture);
            }
        }

        internal static Bitmap share_down
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5068), resourceCulture);
            }
        }

        internal static Bitmap share_hover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5092), resourceCulture);
            }
        }

        internal static Bitmap show
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5118), resourceCulture);
            }
        }

        internal static Bitmap showmain
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5130), resourceCulture);
            }
        }

        internal static Bitmap showmain_over
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5150), resourceCulture);
            }
        }

        internal static Bitmap SimpleApply
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5180), resourceCulture);
            }
        }

        internal static Bitmap size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5206), resourceCulture);
            }
        }

        internal static Bitmap splash
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5218), resourceCulture);
            }
        }

        internal static Bitmap Time
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5234), resourceCulture);
            }
        }

        internal static Bitmap tipcount1
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5246), resourceCulture);
            }
        }

        internal static Bitmap tipcount2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5268), resourceCulture);
            }
        }

        internal static Bitmap tipcount3
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5290), resourceCulture);
            }
        }

        internal static Bitmap tipcount4
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5312), resourceCulture);
            }
        }

        internal static Bitmap tips
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5334), resourceCulture);
            }
        }

        internal static Bitmap tools
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5346), resourceCulture);
            }
        }

        internal static Bitmap top
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5360), resourceCulture);
            }
        }

        internal static Bitmap topmost
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5370), resourceCulture);
            }
        }

        internal static Bitmap unlock
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5388), resourceCulture);
            }
        }

        internal static Bitmap usermenu
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5404), resourceCulture);
            }
        }

        internal static Bitmap usermenu_down
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5424), resourceCulture);
            }
        }

        internal static Bitmap usermenu_hover
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5454), resourceCulture);
            }
        }

        internal static Bitmap wechat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5486), resourceCulture);
            }
        }

        internal static Bitmap WordOper
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return (Bitmap)GetResourceObject(GetResourceManager(), GetString(5502), resourceCulture);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InitializeRuntime()
        {
            cJxwT5Abi5ieaPFhYb.VGBw0HDkD6ecRxNgrT.gWTYbo6zEaGPs();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceManager()
        {
            return ResourceManager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetString(int id)
        {
            return kgbOBx7BanbFa22Hp9.ol99ukmDA(id);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object manager, object name, object culture)
        {
            return ((ResourceManager)manager).GetObject((string)name, (CultureInfo)culture);
        }
    }
}
