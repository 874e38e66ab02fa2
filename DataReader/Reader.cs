/*
 * Maps meter model names to IDMM implementations. SupportedModels lists the names, GetModelInfo
 * looks one up by exact name, and GetMeter builds the matching meter: an ES51922 for the serial
 * models or a Virtual.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataReader
{
    static class Reader
    {
        #region Private Members

        internal class SupportedModel
        {
            bool _isSerialPort;     // If true then this model uses the ComPort and Baud Rate settings.
            string _model;          // Meter model name (unique)

            public bool IsSerialPort
            {
                get { return _isSerialPort; }
                set { _isSerialPort = value; }
            }
            public string Model
            {
                get { return _model; }
                set { _model = value; }
            }

            public override string ToString() { return Model; }
        }

        private static readonly SupportedModel[] _ES51922Models = new SupportedModel[]{
            new SupportedModel{IsSerialPort = true, Model = "UT61E" },
            new SupportedModel{IsSerialPort = true, Model = "UT61C" }
        };

        private static readonly SupportedModel[] _VirtualModels = new SupportedModel[]{
            new SupportedModel{IsSerialPort = false, Model = "Virtual" }
        };

        #endregion
        #region Public Properties
        public static SupportedModel[] SupportedModels
        {
            get
            {
                var r = new List<SupportedModel>();
                r.AddRange(_ES51922Models);
                // Only the serial models are sorted by name; the virtual entry is added after
                // sorting, so it always comes last. A new array is built on every read, but it
                // holds the shared static SupportedModel objects, so their setters change them for
                // every caller.
                r.Sort((a,b)=> a.Model.CompareTo(b.Model));
                r.AddRange(_VirtualModels);
                return r.ToArray();
            }
        }
        #endregion        
        #region Public Methods
        public static SupportedModel GetModelInfo(string Model)
        {
            // Exact, case-sensitive match; returns null when no model has that name.
            return SupportedModels.FirstOrDefault(a => a.Model.Equals(Model));
        }
        
        public static IDMM GetMeter(string Model, string ComPort, int Baud)
        {
            // Matches when a listed name contains the argument, so any substring of a listed name
            // also matches, and the serial list is checked first. ComPort and Baud are ignored for
            // Virtual, and Model is not set on the returned meter.
            if (_ES51922Models.FirstOrDefault(p => p.Model.Contains(Model)) != null)
                return new ES51922(ComPort, Baud);
            else if (_VirtualModels.FirstOrDefault(p=>p.Model.Contains(Model)) != null)
                return new Virtual();
            else
                throw new ApplicationException("Uknown Model Name");
        }
        #endregion
    }
}
