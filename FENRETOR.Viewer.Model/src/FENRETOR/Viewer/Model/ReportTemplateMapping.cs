/*
 * Configures a report template of the mapping kind by filling the inherited report type, XML
 * version and list of storing elements in its ConstructorMethod override.
 */
using System;
using System.Collections.Generic;
using FENRETOR.Viewer.Common;
using System.Xml.Serialization;

namespace FENRETOR.Viewer.Model
{
	[Serializable]
	public class ReportTemplateMapping : AbsReportTemplate
	{
        /// <summary>
        /// Sets the report type to Mapping and the mapping version. Storing elements are listed in
        /// this order: mapping settings, general viewer settings, thresholds.
        /// </summary>
        protected override void ConstructorMethod()
        {
            //Initial properties of formatting harmonization class.
            XMLReportType = ReportType.Mapping;
            ReportTemplateXMLVersion = ApplicationGlobals.CurrentReportTemplateMappingXMLVersion;

            //Create new list of harmonization elements.
            XmlStoringElements = new List<AbsXMLStoring>(new AbsXMLStoring[] { new ReportMappingSettings(), new ReportGeneralViewerSettings(), new ThresholdSettings() });
        }
	}
}
