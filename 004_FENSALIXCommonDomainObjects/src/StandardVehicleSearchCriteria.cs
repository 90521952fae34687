/*
 * Collects optional filters for a standard vehicle search. Its text filters are normalised as they
 * are set.
 */
using System;
using FENSALIX.Framework;

namespace FENSALIX.Common.DomainObjects
{
    public sealed class StandardVehicleSearchCriteria
    {
        private int? _year;
        private string _make;
        private char? _vehicleType;
        private string _model;
        private string _modelNumber;
        private string _engine;

        public int? Year
        {
            get { return _year; }
            set { _year = value; }
        }
        public string Make
        {
            get { return _make; }
            // Null or empty input becomes null, and other input is trimmed. Whitespace-only input
            // therefore becomes an empty string, not null. Model, ModelNumber and Engine follow
            // the same rule.
            set { _make = string.IsNullOrEmpty(value) ? null : value.Trim(); }
        }
        public char? VehicleType
        {
            get { return _vehicleType; }
            set { _vehicleType = value; }
        }
        public string Model
        {
            get { return _model; }
            set { _model = string.IsNullOrEmpty(value) ? null : value.Trim(); }
        }
        public string ModelNumber
        {
            get { return _modelNumber; }
            set { _modelNumber = string.IsNullOrEmpty(value) ? null : value.Trim(); }
        }
        public string Engine
        {
            get { return _engine; }
            set { _engine = string.IsNullOrEmpty(value) ? null : value.Trim(); }
        }
        /// <summary>
        /// Not nullable, so an unset value reads as 0.
        /// </summary>
        public byte ClassificationID { get; set; }
    }
}
