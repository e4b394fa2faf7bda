namespace Falcon_Profiler
{
    using System;

    /// <summary>
    /// The unit models. Values 1 to 4 share one track-button picture and those above 4 the other.
    /// </summary>
    public enum IsatDock_Model_Types
    {
        None = 0,
        Pro = 1,
        Lite = 2,
        Marine = 3,
        Drive = 4,
        Oceana800 = 5,
        Terra800 = 6,
        Terra400 = 7,
        OceanaTerra400 = 8
    }

    /// <summary>
    /// Units without a GPS chip take the wizard's three-step minimal path.
    /// </summary>
    public enum Tracking_Method
    {
        monimul_no_GPS_chip,
        GPS_chip
    }

    /// <summary>
    /// One row of unit details: the model, its number in the boot string and how it tracks.
    /// </summary>
    public class unitDetailsDataBase
    {
        public IsatDock_Model_Types Model;
        public short ModelHexNum;
        public Tracking_Method TrackingMethod;

        public unitDetailsDataBase(IsatDock_Model_Types model, Tracking_Method trackingMethod)
        {
            Model = model;
            ModelHexNum = (short) model;
            TrackingMethod = trackingMethod;
        }
    }

    public class @global
    {
        /// <summary>
        /// The unit's reply to a command it accepted.
        /// </summary>
        public const string Result_OK = "OK";

        /// <summary>
        /// The connected unit's model, set by the start from its boot string.
        /// </summary>
        public static IsatDock_Model_Types IsatDockModel = IsatDock_Model_Types.None;

        public static unitDetailsDataBase[] UnitDetails = new unitDetailsDataBase[]
        {
            new unitDetailsDataBase(IsatDock_Model_Types.Pro, Tracking_Method.GPS_chip),
            new unitDetailsDataBase(IsatDock_Model_Types.Lite, Tracking_Method.GPS_chip),
            new unitDetailsDataBase(IsatDock_Model_Types.Marine, Tracking_Method.GPS_chip),
            new unitDetailsDataBase(IsatDock_Model_Types.Drive, Tracking_Method.GPS_chip),
            new unitDetailsDataBase(IsatDock_Model_Types.Oceana800, Tracking_Method.GPS_chip),
            new unitDetailsDataBase(IsatDock_Model_Types.Terra800, Tracking_Method.GPS_chip),
            new unitDetailsDataBase(IsatDock_Model_Types.Terra400, Tracking_Method.monimul_no_GPS_chip),
            new unitDetailsDataBase(IsatDock_Model_Types.OceanaTerra400, Tracking_Method.monimul_no_GPS_chip)
        };

        /// <summary>
        /// The index of the model's row in UnitDetails, -1 when there is none.
        /// </summary>
        public static int getunitDetailsDBindex(IsatDock_Model_Types model)
        {
            return Array.FindIndex(UnitDetails, row => row.Model == model);
        }
    }
}
