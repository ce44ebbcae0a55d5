/*
 * Wraps a profile-change kind in EventArgs, fixed at construction and exposed read-only, so
 * handlers can tell which kind of change occurred.
 */
using System;

namespace FENRETOR.Viewer.Common
{
  public class ApplicationSettingsProfileChangedEventArgs 
   : EventArgs
  {
    private Applicationsettingsprofilchangedtype d;

    public ApplicationSettingsProfileChangedEventArgs( Applicationsettingsprofilchangedtype type )
    {
      d = type;
    }

    public Applicationsettingsprofilchangedtype Type
    {
      get
      {
        return d;
      }
    }
  }
}
