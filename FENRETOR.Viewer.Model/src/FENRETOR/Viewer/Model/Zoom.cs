/*
 * Holds a named chart zoom: an x time range, two y ranges, the temperature unit of the first y
 * range, and each PDF's sensor selection. The selection is kept only as a list of
 * SelectedSensorsEachPDF, which XML serialization can write. SelectedSensorsPerPDF rebuilds the
 * dictionary form on every read. Sensors passed in as false are therefore dropped, and every
 * restored sensor maps to true. GetYMinAsUnit and GetYMaxAsUnit convert the first y range between
 * Celsius and Fahrenheit.
 */
using System;
using System.Collections.Generic;
using FENRETOR.Viewer.Common;
using System.Xml.Serialization;

namespace FENRETOR.Viewer.Model
{
	[Serializable]
    public class Zoom : IZoom
    {
        private string name;
        private DateTime xMin;
        private DateTime xMax;
        private TemperatureUnitEnum temperatureUnit;
		private double yMin;
        private double yMax;
		private double y2Min;
		private double y2Max;
		/// <summary>
		/// The only stored form of the per-PDF selection; SelectedSensorsPerPDF is derived from it.
		/// </summary>
		private List<SelectedSensorsEachPDF> selectedSensorsPerPDFForXMLSerialization;

		public Zoom()
		{
			selectedSensorsPerPDFForXMLSerialization = new List<SelectedSensorsEachPDF>();
		}

		/// <summary>
		/// selectedSensorsPerPDF must not be null, because converting it enumerates it with
		/// foreach.
		/// </summary>
		public Zoom(string name, DateTime xMin, DateTime xMax, double yMin, double yMax, TemperatureUnitEnum temperatureUnit, double y2Min, double y2Max, Dictionary<int, Dictionary<uint, bool>> selectedSensorsPerPDF)
		{
            this.name = name;
            this.xMin = xMin;
            this.xMax = xMax;
            this.yMin = yMin;
            this.yMax = yMax;
            this.temperatureUnit = temperatureUnit;
			this.y2Min = y2Min;
			this.y2Max = y2Max;

			this.selectedSensorsPerPDFForXMLSerialization = ConvertDictionaryToSerializableList(selectedSensorsPerPDF);
		}

        public string Name
        {
            get { return name; }
            set { name = value; }
        }


        public DateTime XMin
        {
            get { return xMin; }
            set { xMin = value; }
        }

        public DateTime XMax
        {
            get { return xMax; }
            set { xMax = value; }
        }

        public TemperatureUnitEnum TemperatureUnit
        {
			get { return temperatureUnit; }
			set
			{
				temperatureUnit = value;
			}
		}

        public double YMin
        {
            get { return yMin; }
            set { yMin = value; }
        }


        public double YMax
        {
            get { return yMax; }
            set { yMax = value; }
        }

        public double Y2Min
        {
            get { return y2Min; }
            set { y2Min = value; }
        }


        public double Y2Max
        {
            get { return y2Max; }
            set { y2Max = value; }
        }

		/// <summary>
		/// Has no setter, so deserialization restores the selection through
		/// SelectedSensorsPerPDFForXMLSerialization. Each read returns a new dictionary, and edits
		/// to that dictionary are not kept.
		/// </summary>
		[XmlIgnore]
		public Dictionary<int, Dictionary<uint, bool>> SelectedSensorsPerPDF
		{
			get { return ConvertSerializableListToDictionary(selectedSensorsPerPDFForXMLSerialization); }
		}

		public List<SelectedSensorsEachPDF> SelectedSensorsPerPDFForXMLSerialization
		{
			get { return selectedSensorsPerPDFForXMLSerialization; }
			set { selectedSensorsPerPDFForXMLSerialization = value; }
		}

		/// <summary>
		/// Produces one list entry per PDF key, and each entry holds only that PDF's selected
		/// sensors.
		/// </summary>
		private List<SelectedSensorsEachPDF> ConvertDictionaryToSerializableList(Dictionary<int, Dictionary<uint, bool>> dic)
		{
			List<SelectedSensorsEachPDF> selectedSensorsEachPDFlist = new List<SelectedSensorsEachPDF>();
			foreach (KeyValuePair<int, Dictionary<uint, bool>> kvp in dic)
			{
				selectedSensorsEachPDFlist.Add(new SelectedSensorsEachPDF(kvp.Key, kvp.Value));
			}
			return selectedSensorsEachPDFlist;
		}

		/// <summary>
		/// Dictionary.Add throws ArgumentException if two entries share a PdfID or one entry lists
		/// the same sensor twice.
		/// </summary>
		private Dictionary<int, Dictionary<uint, bool>> ConvertSerializableListToDictionary(List<SelectedSensorsEachPDF> list)
		{
			Dictionary<int, Dictionary<uint, bool>> dic = new Dictionary<int, Dictionary<uint, bool>>();
			Dictionary<uint, bool> dicTmp;
			foreach (SelectedSensorsEachPDF selectedSensorsEachPDFlist in list)
			{
				dicTmp = new Dictionary<uint, bool>();
				foreach (int serialNumber in selectedSensorsEachPDFlist.SelectedSensors)
				{
					dicTmp.Add((uint)serialNumber, true);
				}
				dic.Add(selectedSensorsEachPDFlist.PdfID, dicTmp);
			}
			return dic;
		}


        #region IZoom Members


        /// <summary>
        /// Returns yMin in tUnit. If tUnit matches the stored unit, the value is returned
        /// unchanged; for example, Fahrenheit 212 asked as Celsius gives (212 - 32) * 5 / 9 = 100.
        /// </summary>
        public double GetYMinAsUnit(TemperatureUnitEnum tUnit)
        {
            if (this.temperatureUnit == tUnit)
            {
                return this.yMin;
            }
            else if (this.temperatureUnit == TemperatureUnitEnum.Celsius && tUnit == TemperatureUnitEnum.Fahrenheit)
            {
				return this.yMin * 1.7999999523162842d + 32;
			}
            else if (this.temperatureUnit == TemperatureUnitEnum.Fahrenheit && tUnit == TemperatureUnitEnum.Celsius)
            {
                return (this.yMin - 32d) * 5d / 9d;
            }

            // Reached when the units differ and the pair is not Celsius and Fahrenheit in either
            // direction.
            throw new InvalidOperationException("Invalid combination of parameters.");
        }

        /// <summary>
        /// Converts yMax in the same way GetYMinAsUnit converts yMin, and throws for the same
        /// unsupported unit pairs.
        /// </summary>
        public double GetYMaxAsUnit(TemperatureUnitEnum tUnit)
        {
            if (this.temperatureUnit == tUnit)
            {
                return this.yMax;
            }
            else if (this.temperatureUnit == TemperatureUnitEnum.Celsius && tUnit == TemperatureUnitEnum.Fahrenheit)
            {
				return this.yMax * 1.7999999523162842d + 32;
			}
            else if (this.temperatureUnit == TemperatureUnitEnum.Fahrenheit && tUnit == TemperatureUnitEnum.Celsius)
            {
                return (this.yMax - 32d) * 5d / 9d;
            }

            throw new InvalidOperationException("Invalid combination of parameters.");
        }

        #endregion
	}
}
