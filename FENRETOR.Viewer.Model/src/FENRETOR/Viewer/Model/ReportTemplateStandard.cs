/*
 * Configures a report template of the standard kind by filling the inherited report type, XML
 * version and list of storing elements in its ConstructorMethod override.
 */
using System;
using System.Collections.Generic;
using FENRETOR.Viewer.Common;
using System.Xml.Serialization;

namespace FENRETOR.Viewer.Model
{
	[Serializable]
	public class ReportTemplateStandard: AbsReportTemplate
	{
        /// <summary>
        /// Sets the report type to Standard and the standard version. Storing elements are listed
        /// in this order: standard settings, general viewer settings, thresholds.
        /// </summary>
        protected override void ConstructorMethod()
        {
            //Initial properties of formatting harmonization class.
            XMLReportType = ReportType.Standard;
            ReportTemplateXMLVersion = ApplicationGlobals.CurrentReportTemplateStandardXMLVersion;

            //Create new list of harmonization elements.
            XmlStoringElements = new List<AbsXMLStoring>(new AbsXMLStoring[] { new ReportStandardSettings(), new ReportGeneralViewerSettings(), new ThresholdSettings() });
        }
	}
}
