/*
 * Holds one account's margin figures as strings, one public field per value copied from a response
 * object. HasValue reports whether every one of those fields has been filled.
 */
using System.Reflection;

namespace Penguin.Data
{
  public struct AccountMarginInfo
  {
    public string ReceivedMargin;
    public string MarginMaintenanceRatio;
    public string CashAmount;
    public string PaymentScheduledAmount;
    public string PositionProfitLoss;
    public string OpenSwapProfitLoss;
    public string OrderRequiredMargin;
    public string OnOrderRequirdMargin;
    public string OrderCapacity;
    public string PaymentPossibleAmount;
    public string AlarmBaseAmount;
    public string LossCutBaseAmount;
    public string NowLeverage;
    public string marginCallAmount;
    public string appropriationAmount;
    public string insufficientAmount;
    public string PositionProfitLossWithoutLockPosition;
    public string OpenSwapProfitLossWithoutLockPosition;

    /// <summary>
    /// 中身の値がnullかどうかをチェックする
    /// </summary>
    /// <returns>空判定</returns>
    public bool HasValue
    {
      // Reflection walks every public instance field, so a field added later is checked too. The
      // first null returns false, which means a default struct (all null) gives false and only a
      // fully populated one gives true.
      get { 
        foreach (var @field in this.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
        {
          if (@field.GetValue(this) == null)
          {
            return false;
          }     
        }

        return true;
      }
    }
  }
}
