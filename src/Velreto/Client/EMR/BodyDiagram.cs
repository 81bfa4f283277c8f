/*
 * Declares the ImageType choices, from Custom through combinations of body, head and foot views,
 * and iFacilitySetup, a contract holding an EditMode flag and an Initialize method.
 */
using System.Windows.Forms.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using Velreto.Client.EMR.Properties;

namespace Velreto.Client.EMR
{
    public enum ImageType
    {
        /// <summary>
        /// Custom is zero, so an unset ImageType field reads as Custom.
        /// </summary>
        Custom,
        BodyFeet,
        BodyHeadFeet,
        BodyHead,
        BodyBack,
        BodyFront,
        BodyFrontBack,
        Feet,
        LeftFootInside,
        LeftFootOutside,
        LeftFootInsideOutside,
        RightFootInside,
        RightFootOutside,
        RightFootInsideOutside,
        HeadBack,
        HeadFront,
        HeadFrontBack,
        HeadFeet,
        HeadLeft,
        HeadRight,
        HeadRightLeft,
        HeadFrontBackLeftRight
    }

    public interface iFacilitySetup
    {
        bool EditMode { get; }
        void Initialize();
    }
}
