/*
 * Stores one PDF's sensor selection as a list of selected sensor numbers, so that the XML form
 * keeps only the chosen sensors.
 */
using System;
using System.Collections.Generic;

namespace FENRETOR.Viewer.Model
{
	[Serializable]
	public class SelectedSensorsEachPDF
	{
		private int pdfID;
		private List<int> selectedSensors;

		public SelectedSensorsEachPDF()
		{
			selectedSensors = new List<int>();
		}

		/// <summary>
		/// Keeps only keys whose value is true, cast from uint to int; for example {5: true, 7:
		/// false} gives [5].
		/// </summary>
		public SelectedSensorsEachPDF(int pdfID, Dictionary<uint, bool> selectedSensors)
		{
			this.pdfID = pdfID;
			this.selectedSensors = new List<int>();
			foreach (KeyValuePair<uint, bool> kvp in selectedSensors)
			{
				if (!kvp.Value)
					continue;

				this.selectedSensors.Add((int)kvp.Key);
			}
		}

		public int PdfID
		{
			get { return pdfID; }
			set { pdfID = value; }
		}

		public List<int> SelectedSensors
		{
			get { return selectedSensors; }
			set { selectedSensors = value; }
		}
	}
}
