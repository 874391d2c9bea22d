/*
 * Plain data holders for viewer settings: RegDATA gathers run lists, dialog flags and texts, and
 * four margin sets, all created up front so none of its members starts null.
 */
using System.Collections;

namespace ActiveReports_Viewer
{
  public class MarginDATA
  {
    /// <summary>
    /// Each side starts at 1, while gutter keeps its default of 0.
    /// </summary>
    public float top        = 1,
                 bottom     = 1,
                 left       = 1,
                 right      = 1;
    public float gutter;
  }

  public class RunDlgDATA
  {
    public bool  XML_Active, RPX_Active, SHT_Active, PRT_Active, SST_Active, USE_Active;
    /// <summary>
    /// The texts start empty rather than null, and the flags start false.
    /// </summary>
    public string XML_Text = "", RPX_Text = "", SHT_Text = "", PRT_Text = "", SST_Text = "", USE_Text = "";
  }

  public class RegRunDATA
  {
    public ArrayList
      x = new ArrayList(),
      r = new ArrayList(),
      t = new ArrayList();
  }

  public class RegDATA
  {
    public RegRunDATA rr = new RegRunDATA();
    public RunDlgDATA rd = new RunDlgDATA();
    public MarginDATA
      SHT_Margins = new MarginDATA(),
      PRT_Margins = new MarginDATA(),
      SST_Margins = new MarginDATA(),
      USE_Margins = new MarginDATA();
  }
}
