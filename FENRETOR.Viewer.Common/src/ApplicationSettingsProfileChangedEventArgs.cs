/*
 * Event arguments holding one Applicationsettingsprofilchangedtype value that is fixed when the
 * instance is created.
 */
using System;

namespace FENRETOR.Viewer.Common
{
  public class ApplicationSettingsProfileChangedEventArgs 
   : EventArgs
  {
    private Applicationsettingsprofilchangedtype _type;

    public ApplicationSettingsProfileChangedEventArgs( Applicationsettingsprofilchangedtype type )
    {
      _type = type;
    }

    /// <summary>
    /// Read-only: only the constructor sets it.
    /// </summary>
    public Applicationsettingsprofilchangedtype Type
    {
      get
      {
        return _type;
      }
    }
  }
}
