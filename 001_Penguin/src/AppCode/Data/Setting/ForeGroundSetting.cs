/*
 * Keeps one process-wide pair of integer order values, one for the order screen and one for other
 * screens, defaulting to 1 and 2. Load parses both from a delimited string and resets them to the
 * defaults when there are fewer than two parts or either is not an integer. Save writes them back
 * in the same order. SaveSetting puts that string into the application setting's TopMostSetting.
 * UpdateData changes both values on the shared instance without building a string.
 */
using System;
using System.Text;

namespace Penguin.AppCode.Data.Setting
{
  public class ForeGroundSetting : SettingBase
  {
    private int m_OrderScreenCrossOrder;

    private int m_OtherScreenCrossOrder;

    private static ForeGroundSetting m_ForeGroundSetting;

    public int OrderScreenCrossOrder
    {
      get
      {
        return this.m_OrderScreenCrossOrder;
      }
      set
      {
        this.m_OrderScreenCrossOrder = value;
      }
    }

    public int OtherScreenCrossOrder
    {
      get
      {
        return this.m_OtherScreenCrossOrder;
      }
      set
      {
        this.m_OtherScreenCrossOrder = value;
      }
    }

    public static ForeGroundSetting Instance()
    {
      if (ForeGroundSetting.m_ForeGroundSetting == null)
        ForeGroundSetting.m_ForeGroundSetting = new ForeGroundSetting();
      // The private constructor applies the defaults, so a first caller sees 1 and 2 until Load or
      // UpdateData runs.
      return ForeGroundSetting.m_ForeGroundSetting;
    }

    private ForeGroundSetting()
    {
      this.InitDefaultSetting();
    }

    public override void Load(string value)
    {
      string[] strArray = value.Split(js.bta(302964).ToCharArray());
      if (strArray.Length < 2)
      {
        this.InitDefaultSetting();
      }
      else
      {
        try
        {
          // A failure on either parse resets both values, as in DialogSettings. For example, "3"
          // and "x" end as 1 and 2, not 3 and 2.
          this.m_OrderScreenCrossOrder = int.Parse(strArray[0]);
          this.m_OtherScreenCrossOrder = int.Parse(strArray[1]);
        }
        catch (Exception)
        {
          this.InitDefaultSetting();
        }
      }
    }

    /// <summary>
    /// Public, so callers can restore 1 and 2 directly without passing a string to Load.
    /// </summary>
    public void InitDefaultSetting()
    {
      this.m_OrderScreenCrossOrder = 1;
      this.m_OtherScreenCrossOrder = 2;
    }

    public override string Save()
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.Append(this.m_OrderScreenCrossOrder.ToString());
      stringBuilder.Append(js.bta(302934));
      stringBuilder.Append(this.m_OtherScreenCrossOrder.ToString());
      return stringBuilder.ToString();
    }

    public void SaveSetting()
    {
      // With defaults this stores the text "1", a separator and "2". The string is not written to
      // disk here.
      PenguinApplicationSetting.Instance().AppSetting.TopMostSetting = this.Save();
    }

    /// <summary>
    /// Works only on the static instance, so Instance must already have run. Otherwise
    /// m_ForeGroundSetting is null and this throws NullReferenceException.
    /// </summary>
    public static void UpdateData(int orderCrossOrder, int OtherCrossOrder)
    {
      ForeGroundSetting.m_ForeGroundSetting.m_OrderScreenCrossOrder = orderCrossOrder;
      ForeGroundSetting.m_ForeGroundSetting.m_OtherScreenCrossOrder = OtherCrossOrder;
    }
  }
}
