/*
 * Sorts product numbers into device families. ProductType names each known product number, and the
 * static class adds one extension method per family, so callers such as RalsalioDevice write
 * TerminalProductType.IsSigmaWide(). Each check is a self-contained switch or equality test with
 * no shared state, so the checks can be called in any order. Every named member passes at least
 * one family check, and the VP OEM and VP MD models pass two. IsValsaRen5xx alone also accepts
 * values outside the named set.
 */
using System;
using JALREVEX.Interfaces;

namespace JALREVEX.Device
{
    /// <summary>
    /// Values are product numbers compared exactly. Unknown = 0 is the default of an unset field,
    /// and a number with no member can still be cast in; IsValsaRen5xx treats such values
    /// specially.
    /// </summary>
    public enum ProductType
    {
        Unknown = 0,
        ValsaRen_100 = 252265966,
        ValsaRen_110_HID = 252471949,
        ValsaRen_120_D = 252188198,
        ValsaRen_120_W = 260473830,
        ValsaRen_120_WM = 293566943,
        ValsaRen_500 = 260548017,
        ValsaRen_520 = 260547289,
        ValsaRen_521 = 260549337,
        ValsaRen_500_Plus = 293556661,
        ValsaRen_520_Plus_D = 293556653,
        ValsaRen_521_Plus_D = 293556608,
        ValsaRen_520_W = 293535708,
        Outdoor_ValsaRen_520 = 260552318,
        Outdoor_ValsaRen_521 = 260552305,
        Outdoor_ValsaRen_520_W = 293535807,
        ValsaRen_J_Bio = 293563851,
        ValsaRen_J_Dual = 293563843,
        ValsaRen_VP_Bio = 293586164,
        ValsaRen_VP_Dual = 293585745,
        ValsaRen_VP_OEM = 293715504,
        ValsaRen_VP_MD = 293729975,
        Sigma_Wide = 293645471,
        Sigma_Wide_iCLASS = 293645525,
        Sigma_Wide_Multi = 293645546,
        Sigma_Wide_Prox = 293645567,
        Sigma_Wide_WR = 293638843,
        Sigma_Wide_iCLASS_WR = 293638864,
        Sigma_Wide_Multi_WR = 293638885,
        Sigma_Wide_Prox_WR = 293638905,
        Sigma_Lite = 293669801,
        Sigma_Lite_iCLASS = 293669814,
        Sigma_Lite_Multi = 293669822,
        Sigma_Lite_Prox = 293669835,
        Sigma_Lite_WR = 293667753,
        Sigma_Lite_iCLASS_WR = 293667766,
        Sigma_Lite_Multi_WR = 293667774,
        Sigma_Lite_Prox_WR = 293667787,
        Sigma_Lite_Plus_WR = 293667795,
        Sigma_Lite_Plus_iCLASS_WR = 293667807,
        Sigma_Lite_Plus_Multi_WR = 293667810,
        Sigma_Lite_Plus_Prox_WR = 293667828,
        Sigma_Extreme = 293699698,
        Sigma_Extreme_iCLASS = 293696150,
        Sigma_Extreme_Multi = 293696168,
        Sigma_Extreme_Prox = 293696171,
        Sigma_Extreme_FFD = 293699685,
        Sigma_Extreme_iCLASS_FFD = 293696189,
        Sigma_Extreme_Multi_FFD = 293696192,
        Sigma_Extreme_Prox_FFD = 293696204,
        RalsalioWave_XP_MD = 293721205,
        RalsalioWave_XP_MD_LATAM = 293773233,
        RalsalioWave_XP_MDPI = 293719304,
        RalsalioWave_XP_MDPI_LATAM = 293773241,
        RalsalioWave_XP_MDPI_M = 293771234,
        RalsalioWave_XP_MDPI_M_LATAM = 293773275,
        RalsalioWave_XP2 = 293809728,
        RalsalioWave_XP2_DEV = 293809760,
        RalsalioWave_XP2_MD = 293808713,
        RalsalioWave_XP2_MD_DEV = 293809749,
        RalsalioWave_SP_MD = 293777413,
        RalsalioWave_SP_MD_DEV = 293787302,
        RalsalioWave_SP_MD_Silver = 293790531,
        RalsalioWave_SP_MDPI = 293777398,
        RalsalioWave_SP_MDPI_DEV = 293787310,
        RalsalioWave_SP_MDPI_Silver = 293790510,
        RalsalioWave_SP_MDPI_M = 293777434,
        RalsalioWave_SP_MDPI_M_DEV = 293787344,
        RalsalioWave_SP_MDPI_M_Silver = 293790573,
        RalsalioWave_TP_Gate = 293799464,
        RalsalioWave_TP_Desktop = 293801201,
        RalsalioWave_TP_DEV = 293808060,
        VisionPass_MD = 293740888,
        VisionPass_MD_DEV = 293764552,
        VisionPass_MD_LATAM = 293772830,
        VisionPass_MDPI = 293740891,
        VisionPass_MDPI_DEV = 293764573,
        VisionPass_MDPI_LATAM = 293772843,
        VisionPass_MDPI_M = 293767941,
        VisionPass_MDPI_M_DEV = 293785720,
        VisionPass_MDPI_M_LATAM = 293772851,
        VisionPass_SP_MD = 293803164,
        VisionPass_SP_MD_DEV = 293804405,
        VisionPass_SP_MDI = 293793813,
        VisionPass_SP_MDI_DEV = 293804418,
        TravelTotem = 293771445
    }

    /// <summary>
    /// All members are extension methods on ProductType. A value cast from an unlisted number
    /// matches no case label, so it returns false from every check except IsValsaRen5xx.
    /// </summary>
    public static class ProductNumberToFlags
    {

        #region IsDeviceType

        /// <summary>
        /// Besides the eight Sigma Lite models, this also counts ValsaRen_VP_OEM and
        /// ValsaRen_VP_MD. IsMAVP accepts those too, so both types satisfy both checks. Sigma
        /// Lite Plus models are excluded; see IsSigmaLitePlus.
        /// </summary>
        public static Boolean IsSigmaLite(this ProductType TerminalProductType)
        {
            // The stacked case labels share the single return true; any other value, including
            // Unknown, leaves the switch and reaches the false below.
            switch (TerminalProductType)
            {
                case ProductType.Sigma_Lite:
                case ProductType.Sigma_Lite_Prox:
                case ProductType.Sigma_Lite_Multi:
                case ProductType.Sigma_Lite_iCLASS:

                case ProductType.Sigma_Lite_WR:
                case ProductType.Sigma_Lite_Prox_WR:
                case ProductType.Sigma_Lite_Multi_WR:
                case ProductType.Sigma_Lite_iCLASS_WR:

                case ProductType.ValsaRen_VP_OEM:
                case ProductType.ValsaRen_VP_MD:
                    return true;
            }
            // Reached for every value not listed above, including numbers that have no enum
            // member.
            return false;
        }
        /// <summary>
        /// Matches only the four Plus WR models. None of them is listed in IsSigmaLite, which is
        /// why IsSigmaLiteSeries in RalsalioDevice ORs both checks to cover the whole line.
        /// </summary>
        public static Boolean IsSigmaLitePlus(this ProductType TerminalProductType)
        {
            switch (TerminalProductType)
            {
                case ProductType.Sigma_Lite_Plus_WR:
                case ProductType.Sigma_Lite_Plus_iCLASS_WR:
                case ProductType.Sigma_Lite_Plus_Multi_WR:
                case ProductType.Sigma_Lite_Plus_Prox_WR:
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Covers all eight Sigma Wide types. IsRalsalioWaveTowerOEM also depends on this check
        /// together with the wave sensor flag.
        /// </summary>
        public static Boolean IsSigmaWide(this ProductType TerminalProductType)
        {
            switch (TerminalProductType)
            {
                case ProductType.Sigma_Wide:
                case ProductType.Sigma_Wide_Prox:
                case ProductType.Sigma_Wide_Multi:
                case ProductType.Sigma_Wide_iCLASS:

                // The WR variants count as well, so IsSigmaWide, and with it
                // IsRalsalioWaveTowerOEM, gives the same answer for a model with or without WR.
                case ProductType.Sigma_Wide_WR:
                case ProductType.Sigma_Wide_Prox_WR:
                case ProductType.Sigma_Wide_iCLASS_WR:
                case ProductType.Sigma_Wide_Multi_WR:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Four Extreme models plus their four FFD counterparts, eight values in all; no other
        /// family check lists any of them.
        /// </summary>
        public static Boolean IsSigmaExtreme(this ProductType TerminalProductType)
        {
            switch (TerminalProductType)
            {
                case ProductType.Sigma_Extreme_iCLASS:
                case ProductType.Sigma_Extreme_Multi:
                case ProductType.Sigma_Extreme_Prox:
                case ProductType.Sigma_Extreme_iCLASS_FFD:
                case ProductType.Sigma_Extreme_Multi_FFD:
                case ProductType.Sigma_Extreme_Prox_FFD:
                case ProductType.Sigma_Extreme_FFD:
                case ProductType.Sigma_Extreme:
                    return true;
            }
            return false;
        }

        public static Boolean IsRalsalioWaveXP(this ProductType TerminalProductType)
        {
            // Six values: MD, MDPI and MDPI_M, each also in a LATAM variant. Unlike XP2 and SP,
            // this family has no DEV members.
            switch (TerminalProductType)
            {
                case ProductType.RalsalioWave_XP_MDPI:
                case ProductType.RalsalioWave_XP_MD:
                case ProductType.RalsalioWave_XP_MDPI_M:
                case ProductType.RalsalioWave_XP_MD_LATAM:
                case ProductType.RalsalioWave_XP_MDPI_LATAM:
                case ProductType.RalsalioWave_XP_MDPI_M_LATAM:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// XP2, including DEV variants; none of these pass IsRalsalioWaveXP.
        /// </summary>
        public static Boolean IsRalsalioWaveXP2(this ProductType TerminalProductType)
        {
            switch (TerminalProductType)
            {
                case ProductType.RalsalioWave_XP2_MD:
                case ProductType.RalsalioWave_XP2:
                case ProductType.RalsalioWave_XP2_MD_DEV:
                case ProductType.RalsalioWave_XP2_DEV:
                    return true;
            }
            return false;
        }

        public static Boolean IsRalsalioWaveSP(this ProductType TerminalProductType)
        {
            // Nine values: MD, MDPI and MDPI_M, each in a base, DEV and Silver form.
            switch (TerminalProductType)
            {
                case ProductType.RalsalioWave_SP_MDPI:
                case ProductType.RalsalioWave_SP_MD:
                case ProductType.RalsalioWave_SP_MDPI_M:
                case ProductType.RalsalioWave_SP_MD_DEV://SP Terminals Pro
                case ProductType.RalsalioWave_SP_MDPI_DEV:
                case ProductType.RalsalioWave_SP_MDPI_M_DEV:
                case ProductType.RalsalioWave_SP_MDPI_Silver://SP Terminals Silver
                case ProductType.RalsalioWave_SP_MD_Silver:
                case ProductType.RalsalioWave_SP_MDPI_M_Silver:
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Gate, Desktop and DEV; every member counts as a border control device in RalsalioDevice.
        /// </summary>
        public static Boolean IsRalsalioWaveTP(this ProductType TerminalProductType)
        {
            switch (TerminalProductType)
            {
                case ProductType.RalsalioWave_TP_Gate:
                case ProductType.RalsalioWave_TP_Desktop:
                case ProductType.RalsalioWave_TP_DEV:
                    return true;
            }
            return false;
        }

        public static Boolean IsVisionPass(this ProductType TerminalProductType)
        {
            // Nine values: MD, MDPI and MDPI_M, each in a base, DEV and LATAM form. The SP models
            // are kept in IsVisionPassSP, so for example VisionPass_SP_MD returns false here.
            switch (TerminalProductType)
            {
                case ProductType.VisionPass_MD:
                case ProductType.VisionPass_MDPI:
                case ProductType.VisionPass_MD_DEV:
                case ProductType.VisionPass_MDPI_DEV:
                case ProductType.VisionPass_MDPI_M:
                case ProductType.VisionPass_MD_LATAM:
                case ProductType.VisionPass_MDPI_LATAM:
                case ProductType.VisionPass_MDPI_M_LATAM:
                case ProductType.VisionPass_MDPI_M_DEV:
                    return true;
            }
            return false;
        }

        public static Boolean IsVisionPassSP(this ProductType TerminalProductType)
        {
            // The four VisionPass SP values are MD and MDI with their DEV variants; none of them
            // passes IsVisionPass.
            switch (TerminalProductType)
            {
                case ProductType.VisionPass_SP_MDI:
                case ProductType.VisionPass_SP_MD:
                case ProductType.VisionPass_SP_MD_DEV:
                case ProductType.VisionPass_SP_MDI_DEV://SP Terminals 
                    return true;
            }
            return false;
        }

        public static Boolean IsTravelTotem(this ProductType TerminalProductType)
        {
            // A one-member family, so a plain equality test takes the place of a switch.
            // RalsalioDevice ORs this with IsRalsalioWaveTP for IsBorderControlDevice.
            return TerminalProductType == ProductType.TravelTotem;
        }

        public static Boolean IsValsaRen1xx(this ProductType TerminalProductType)
        {
			// Five ValsaRen 1xx values. Unlike IsValsaRen5xx, this returns false for Unknown and
			// for any number without an enum member.
			switch (TerminalProductType)
            {
                case ProductType.ValsaRen_120_D:
                case ProductType.ValsaRen_100:
                case ProductType.ValsaRen_110_HID:
                case ProductType.ValsaRen_120_W:
                case ProductType.ValsaRen_120_WM:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Determines whether this instance is ralsalio access5 XX.
        /// </summary>
        /// <param name="TerminalProductType">Type of the terminal product.</param>
        /// <returns>
        ///   <c>true</c> if the specified terminal product type is ralsalio access5 XX; otherwise, <c>false</c>.
        /// </returns>
        public static Boolean IsValsaRen5xx(this ProductType TerminalProductType)
        {
            // Computed before the switch so that the default branch can tell a named product of
            // another family apart from a number with no enum member.
            Boolean productFound = System.Enum.IsDefined(typeof(ProductType), TerminalProductType);
            switch (TerminalProductType)
            {
                case ProductType.ValsaRen_500:
                case ProductType.ValsaRen_520:
                case ProductType.ValsaRen_521:
                case ProductType.ValsaRen_520_W:
                case ProductType.ValsaRen_500_Plus:
                case ProductType.ValsaRen_520_Plus_D:
                case ProductType.ValsaRen_521_Plus_D:
                // Unknown is listed here, so a zero product type is treated as a 5xx device.
                case ProductType.Unknown:
                    return true;

                default:
                    {
                        // Worked cases: ProductType.Sigma_Wide is defined, so productFound is true
                        // and this returns false; (ProductType)12345 has no member, so IsDefined
                        // gives false and this returns true.
                        return !productFound;
                    }
            }
        }

        /// <summary>
        /// Determines whether this instance [is outdoor ralsalio access5 XX] the specified terminal product type.
        /// </summary>
        /// <param name="TerminalProductType">Type of the terminal product.</param>
        /// <returns>
        ///   <c>true</c> if [is outdoor ralsalio access5 XX] the specified terminal product type; otherwise, <c>false</c>.
        /// </returns>
        public static Boolean IsOutdoorValsaRen5xx(this ProductType TerminalProductType)
        {
            // Outdoor models form their own family and are not matched by IsValsaRen5xx.
            switch (TerminalProductType)
            {
                case ProductType.Outdoor_ValsaRen_520:
                case ProductType.Outdoor_ValsaRen_521:
                case ProductType.Outdoor_ValsaRen_520_W:
                    return true;
            }
            return false;
        }

        public static Boolean IsValsaRenJ(this ProductType TerminalProductType)
        {
            // Two-value family tested with an if instead of a switch; only the J Dual and J Bio
            // models return true.
            if (TerminalProductType == ProductType.ValsaRen_J_Dual || TerminalProductType == ProductType.ValsaRen_J_Bio)
            {
                return true;
            }
            return false;
        }

        public static Boolean IsMAVP(this ProductType TerminalProductType)
        {
            // The VP OEM and VP MD values also appear in IsSigmaLite. A device of either type
            // therefore reports IsMAVP and, through IsSigmaLiteSeries in RalsalioDevice, also
            // counts as Sigma Lite series.
            switch (TerminalProductType)
            {
                case ProductType.ValsaRen_VP_Dual:
                case ProductType.ValsaRen_VP_Bio:
                case ProductType.ValsaRen_VP_OEM:
                case ProductType.ValsaRen_VP_MD:
                    return true;
            }
            return false;
        }
        #endregion
    }
}
