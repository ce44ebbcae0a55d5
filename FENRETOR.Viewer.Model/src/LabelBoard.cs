using System;
using System.Collections.Generic;
using FENRETOR.Viewer.Common;

/// <summary>
/// Holds one marker per letter A to Z in fixed order, so list index 0 is 'A' and index 25 is 'Z'.
/// </summary>
internal class LabelBoard
{
    #region Fields

    private List<PdfDataMarker> _markers;
    private List<IDataMarker> _dataMarkers;

    #endregion

    #region Ctor

    internal LabelBoard()
    {
        // Both lists share the same marker objects; resetting one is visible through the interface
        // list.
        _markers = new List<PdfDataMarker>(26);
        _dataMarkers = new List<IDataMarker>(26);
        for (int index = 0; index < 26; index++)
        {
            // Code point 65 plus index gives the uppercase letters, e.g. index 2 gives 'C'.
            char ascii = char.ConvertFromUtf32(65 + index)[0];
            //Marker-Liste mit vorgegebener Menge erstellen
            _markers.Add(new PdfDataMarker(ascii));
            //Marker-Interface-Liste mit zum Marker korrespondierendem Element befüllen
            _dataMarkers.Add(_markers[_markers.Count - 1]);
        }
    }

    #endregion

    #region Properties

    /// <summary>
    /// Exposes the live list, not a copy, so callers can change the board's contents.
    /// </summary>
    internal System.Collections.Generic.List<FENRETOR.Viewer.Common.IDataMarker> Markers
    {
        get { return _dataMarkers; }
    }

    #endregion

    #region Methods

    /// <summary>
    ///     setzt und blendet nächsten frei einzusetzenden Marker ein, falls noch in dieser Ansicht Platz vorhanden ist.
    /// </summary>
    /// <param name="pdfDateTimeUTC">Marker-Zeit-Wert</param>
    /// <param name="pdfId">Marker-ID-Wert</param>
    /// <param name="sensorId">Sensor-ID-Wert</param>
    /// <param name="labelTimeSpanDeltaX">Zeit-Differenz-Wert</param>
    /// <param name="labelDataCoordDeltaY">Differenz-Wert</param>
    /// <returns>true wenn ein Marker eingefügt werden hat können, ansonsten false</returns>
    internal bool FillFirstEmpty(DateTime pdfDateTimeUTC, int? pdfId, uint? sensorId, TimeSpan? labelTimeSpanDeltaX, double? labelDataCoordDeltaY)
    {
        //Index nächster freier Marker erfragen
        int? index = GetFirstEmptyIndex();
        // With all 26 markers in use the values are dropped and false is returned.
        if (index != null)
        {
            //Marker-Wert setzen
            _markers[index.Value].SetValues(pdfDateTimeUTC, pdfId, sensorId, labelTimeSpanDeltaX, labelDataCoordDeltaY);
            return true;
        }
        return false;
    }

    /// <summary>
    ///     entfernt den Marker mit der angegeben Pdf-ID von der Anzeige
    /// </summary>
    /// <param name="pdfId">ID des im Graph markierten Messwerts</param>
    internal void ClearByPdfId(int pdfId)
    {
        // Every marker with this id is reset, not only the first, so duplicates are all cleared.
        foreach (PdfDataMarker marker in _markers)
        {
            //korrespondiert der Marker mit der Messwert-ID?
            if (marker.PdfId != pdfId)
            {
                continue;
            }
            marker.Reset();
        }
    }

    /// <summary>
    ///     entfernt die Marker mit der angegebenen Beschriftung von der Anzeige
    /// </summary>
    /// <param name="label">Beschriftung des Markers</param>
    internal void ClearByLabel(char label)
    {
        foreach (PdfDataMarker marker in _markers)
        {
            if (marker.Label != label)
            {
                continue;
            }
            marker.Reset();
        }
    }

    /// <summary>
    ///     setzt den Kommentar des Markers mit der angegebenen Beschriftung
    /// </summary>
    /// <param name="label">Beschriftung des Markers</param>
    /// <param name="comment">Kommentar</param>
    internal void SetComment(char label, string comment)
    {
        foreach (PdfDataMarker marker in _markers)
        {
            if (marker.Label != label)
            {
                continue;
            }
            marker.Comment = comment;
            // Labels are unique, so the search stops at the first match; an unknown label changes
            // nothing.
            break;
        }
    }

    private int? GetFirstEmptyIndex()
    {
        int? index = null;
        foreach (PdfDataMarker marker in _markers)
        {
            if (!marker.Empty)
            {
                continue;
            }
            // IndexOf finds this same instance because each marker object appears once in the
            // list.
            index = _markers.IndexOf(marker);
            break;
        }
        return index;
    }

    /// <summary>
    /// Overwrites every field of the labelled marker, including Empty, so passing false can mark a
    /// slot used without values; an unknown label is ignored.
    /// </summary>
    internal void UpdateByLabel(char label, bool empty, DateTime pdfDateTimeUTC, int? pdfId, uint? sensorId, TimeSpan? labelTimeSpanDeltaX,
        double? labelDataCoordDeltaY, string comment)
    {
        foreach (PdfDataMarker marker in _markers)
        {
            if (marker.Label != label)
            {
                continue;
            }
            marker.Empty = empty;
            marker.PdfDateTimeUTC = pdfDateTimeUTC;
            marker.PdfId = pdfId;
            marker.SensorId = sensorId;
            marker.LabelTimeSpanDeltaX = labelTimeSpanDeltaX;
            marker.LabelDataCoordDeltaY = labelDataCoordDeltaY;
            marker.Comment = comment;
            break;
        }
    }
    #endregion
}
