using System;
using System.Collections.Generic;
using System.Linq;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public static class TimezoneUtility
    {
        /// <summary>
        /// Loaded once per process; time zones added to the system later are not seen.
        /// </summary>
        private static readonly IList<TimeZoneInfo> SystemTimeZoneList = TimeZoneInfo.GetSystemTimeZones();

        #region Conversions
        /// <summary>
        /// Takes a datetime and tries to perform the hour offset that is described in the Timezone input for the converted timezone
        /// Daylight savings time is assumed to be one hour ahead of whatever that hour offset is defined as.
        ///   E.g. a timezone with a -500 UTC offset declared as being in DST, would get mapped to a -400 UTC offset in UTC/GMT time when DST == true
        ///   
        /// </summary>
        /// <param name="dateTime">DateTime to convert in UTC</param>
        /// <param name="targetTimeZone">timezone to convert to</param>
        /// <returns> a converted datetime</returns>
        public static DateTime PerformTimezoneAdjustmentByTimezone(DateTime dateTime, Timezone targetTimeZone)
        {
            // With no target zone, the input is returned unchanged.
            if (targetTimeZone == null)
            {
                return dateTime;
            }

            var targetOffsetHours = 0.0;
            if (targetTimeZone.RawUtcOffset != null)
            {
                // Hours and minutes are both kept: -500 gives -5, and -330 gives -3.5.
                targetOffsetHours = targetTimeZone.RawUtcOffset.Value / 100 + targetTimeZone.RawUtcOffset.Value % 100 / 60.0;
            }

            // A system zone, when found, takes precedence over the raw offset arithmetic.
            TimeZoneInfo targetTimezoneInfo = ToTimeZoneInfo(targetTimeZone);

            if (targetTimezoneInfo == null)
            {
                // Fallback path: shift the UTC time by the offset.
                DateTime targetTime = dateTime.ToUniversalTime().AddHours(targetOffsetHours);
                if (targetTimeZone.IsDst != null)
                {
                    // One extra hour is added only when the zone claims DST and the shifted time
                    // falls in DST on this machine's local rules.
                    if (targetTimeZone.IsDst.Value && DateTime.SpecifyKind(targetTime, DateTimeKind.Local).IsDaylightSavingTime())
                    {
                        targetTime = targetTime.AddHours(1);
                    }
                }
                return targetTime;
            }
            else
            {
                // The system zone handles DST itself, so no manual hour is added here.
                return TimeZoneInfo.ConvertTime(dateTime, targetTimezoneInfo);
            }
        }

        /// <summary>
        /// Converts a Timezone object to a TimeZoneInfo object.
        /// </summary>
        /// <param name="targetTimeZone">timezone object to convert</param>
        /// <returns>a system timezone object in the windows .net framework</returns>
        public static TimeZoneInfo ToTimeZoneInfo(this Timezone targetTimeZone)
        {
            // A null zone maps to the machine's local zone, not to null.
            if (targetTimeZone == null)
                return TimeZoneInfo.Local;

            // Hours and minutes, as in the conversion above; a missing offset counts as UTC.
            var targetOffsetHours = targetTimeZone.RawUtcOffset.HasValue ? targetTimeZone.RawUtcOffset.Value / 100 + targetTimeZone.RawUtcOffset.Value % 100 / 60.0 : 0.0;
            TimeZoneInfo targetTimezoneInfo = null;

            try
            {
                // LongDisplayName is tried as a system zone ID; a lookup failure is swallowed and
                // falls through to offset matching.
                targetTimezoneInfo = TimeZoneInfo.FindSystemTimeZoneById(targetTimeZone.LongDisplayName);
            }
            catch (Exception) { }

            // try to match the closest
            if (targetTimezoneInfo == null)
                targetTimezoneInfo = SystemTimeZoneList.FirstOrDefault(
                    stz =>
                    {
                        // Takes the first system zone whose base offset matches and whose
                        // DST support equals IsDst; a null IsDst never matches, so the result may
                        // be null.
                        if (stz.BaseUtcOffset.TotalHours == targetOffsetHours)
                            return stz.SupportsDaylightSavingTime == targetTimeZone.IsDst;
                        return false;
                    });

            return targetTimezoneInfo;
        }

        public static DateTime ToLocal(DateTime remoteDateTime, TimeZoneInfo localTimeZone, TimeZoneInfo remoteTimeZone)
        {            
            // The difference between the two zones' offsets at that instant moves the remote time
            // onto the local clock.
            TimeSpan adjustment = localTimeZone.GetUtcOffset(remoteDateTime) - remoteTimeZone.GetUtcOffset(remoteDateTime);
            return remoteDateTime.Add(adjustment);
        }

        public static DateTime ToRemote(DateTime localDateTime, TimeZoneInfo remoteTimeZone)
        {

            // Offsets are taken at the given time, so a DST boundary between the zones changes the
            // shift.
            TimeSpan adjustment = remoteTimeZone.GetUtcOffset(localDateTime) -  TimeZoneInfo.Local.GetUtcOffset(localDateTime);
            return localDateTime.Add(adjustment);
        }

        #endregion
    }
}
