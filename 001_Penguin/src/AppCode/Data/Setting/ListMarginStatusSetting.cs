using System.Collections.Generic;

namespace Penguin.AppCode.Data.Setting
{
  public class ListMarginStatusSetting
  {
    private List<MarginInquiryStatusSetting> lstMarginStatus;

    public List<MarginInquiryStatusSetting> LstMarginStatus
    {
      get
      {
        return this.lstMarginStatus;
      }
      set
      {
        this.lstMarginStatus = value;
      }
    }

    public ListMarginStatusSetting()
    {
      this.lstMarginStatus = new List<MarginInquiryStatusSetting>();
    }
  }
}
