/*
 * Shows the confirmation of a changed IF-DONE order. On Load it picks the IF entry and the DONE
 * entry out of the parent form's ChangeOrderParas list, hosts a CtrlConfirmChangeOrderCommon for
 * the IF part and fills the DONE labels itself. Init runs SetDataForControls and then SetThemes.
 * ApplyLanguage sets the label titles and copes with either part being absent. The parent form
 * supplies both the order data and the culture used for the DONE execution condition text.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Globalization;

using Penguin.Controls;
using Penguin.Controls.CustomControl;
using Penguin.AppCode.Data;
using Penguin.Dialogs;

namespace Penguin.Controls.HRSFX061001
{
	/// <summary>
	/// [HRSFX006][注文確認画面] IF-DONE注文確認画面用のユーザコントロール
	/// </summary>
	public partial class CtrConfirmChangeOrderIFDONE : ControlBase
	{
		/// <summary>
		/// Null until Load finds an IF entry in the list, so callers must check it first, as
		/// ApplyLanguage does.
		/// </summary>
		public CtrlConfirmChangeOrderCommon ControlCommon
		{
			get { return m_CtrlCommon; }
		}
		private CtrlConfirmChangeOrderCommon m_CtrlCommon;

		//YaKuJyouNi Order and Done 
		private OrderParas m_IfParas; //IF
		/// <summary>
		/// Stays null when the list has no DONE entry; ApplyLanguage treats that like an empty
		/// pipSpread.
		/// </summary>
		private OrderParas m_DoneParas;

		Penguin.Dialogs.HRSFX061001 _parentForm; // 親フォーム

		/// <summary>
		/// Resource key for the rate title; SetDataForControls replaces it when the DONE entry has
		/// no specified rate.
		/// </summary>
		private string labelText = "RateTitle";

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public CtrConfirmChangeOrderIFDONE(Penguin.Dialogs.HRSFX061001 parentForm)
		{
			// Only stored here; the order data is read at Load, so the parent's ChangeOrderParas
			// must be filled before the control is shown.
			this._parentForm = parentForm;
			InitializeComponent();
		}

		/// <summary>
		/// 初期化
		/// </summary>
		void Init()
		{
			// Set before SetDataForControls adds the common control, so the panel sizes itself to
			// fit that control.
			this.panelIfContainer.AutoSize = true;
			this.panelIfContainer.AutoSizeMode = AutoSizeMode.GrowAndShrink;

			this.SetDataForControls();
			SetThemes();
		}

		/// <summary>
		/// コントロールにデータセット
		/// </summary>
		private void SetDataForControls()
		{
			// A missing or empty list leaves every DONE label at its designer text and
			// ControlCommon null.
			if (_parentForm.ChangeOrderParas == null || 
				_parentForm.ChangeOrderParas.ListOrderParas == null || 
				_parentForm.ChangeOrderParas.ListOrderParas.Count == 0)
			{
				return;
			}

			const int ORDERMETHOD_IF = 4;
			const int ORDERMETHOD_DONE = 10;
			const int EXECUTIONCONDITION_YAKUJYOUNI = 17;

			// CommonControlのデータセット
			int indexIF = _parentForm.ChangeOrderParas.ListOrderParas.FindIndex(
					orderParas => orderParas.orderMethod == ORDERMETHOD_IF
				);
			// Without an IF entry the DONE part is skipped as well.
			if (indexIF == -1) return;
			m_IfParas = _parentForm.ChangeOrderParas.ListOrderParas[indexIF];

			m_CtrlCommon = new CtrlConfirmChangeOrderCommon((int)AppCode.Common.OrderMethod.IF_DONE, m_IfParas);
			this.panelIfContainer.Controls.Add(m_CtrlCommon);

            // DONEに書かれている設定値のデータセット
			int indexDone = _parentForm.ChangeOrderParas.ListOrderParas.FindIndex(
					orderParas => orderParas.orderMethod == ORDERMETHOD_DONE
				);
			if (indexDone == -1) return;
			m_DoneParas = _parentForm.ChangeOrderParas.ListOrderParas[indexDone];

			String executionCondition = string.Empty;

			// A sellBuyType of 2 selects the sell image; any other value selects the buy image.
			this.doneSellBuyPicture.Image = m_DoneParas.sellBuyType == 2 ? 
				Penguin.AppCode.Data.Setting.ColorSetting.getSellImageDefault() :
				Penguin.AppCode.Data.Setting.ColorSetting.getBuyImageDefault();
				
			// The finally block writes whatever text was reached even when the dictionary lookup
			// throws for an unknown condition. The exception still propagates, and the rate and
			// expiration labels are then left unset.
			try {
				if (m_DoneParas.executionCondition == EXECUTIONCONDITION_YAKUJYOUNI)
				{
					ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.Order));

					if (m_DoneParas.sellBuyType == 2)
					{
						executionCondition = rm.GetString("cwPnArea", _parentForm.Culture);
					}
					else
					{
						executionCondition = rm.GetString("cwPnAreaU2026", _parentForm.Culture);
					}
				}
				else
				{
					executionCondition = AppCode.Common.dicOrderType[m_DoneParas.executionCondition];
				}
			} finally {
				this.lblDispDoneExeCondition.Text = executionCondition;
			}

			// Limit, Stop and condition 17 show the rate title, and Trail shows the trail title.
			// Any other condition leaves both titles' visibility and the value text unchanged.
			if (m_DoneParas.executionCondition == (int)AppCode.Common.OrderType.Limit ||
				m_DoneParas.executionCondition == (int)AppCode.Common.OrderType.Stop ||
				m_DoneParas.executionCondition == EXECUTIONCONDITION_YAKUJYOUNI)
			{
				this.lblDoneRateTitle.Visible = true;
				this.lblDoneTrailTitle.Visible = false;
		
				// With no specified rate the pipSpread value is shown instead; for example, an
				// empty specifiedRate and a pipSpread of "5" displays 5.
				if (!String.IsNullOrEmpty(m_DoneParas.specifiedRate))
				{
					lblDispDoneRateOrTrail.Text = m_DoneParas.specifiedRate;
				}
				else
				{
					labelText = "執行レート";
					lblDispDoneRateOrTrail.Text = m_DoneParas.pipSpread;
				}
			}
			else if (m_DoneParas.executionCondition == (int)AppCode.Common.OrderType.Trail)
			{
				this.lblDoneRateTitle.Visible = false;
				this.lblDoneTrailTitle.Visible = true;
				lblDispDoneRateOrTrail.Text = m_DoneParas.trail;
			}

			// 有効期限:FASのみなので、固定値
			this.lblDispDoneExpiration.Text = AppCode.Common.dicExpiration[ 3 ]; // FAS
		}

		/// <summary>
		/// ロードのイベントハンドラ
		/// </summary>
		private void CtrConfirmChangeOrderIFDONE_Load(object sender, EventArgs e)
		{
			Init();
		}

		/// <summary>
		/// テーマ変更
		/// </summary>
		public void SetThemes()
		{
			// Reads the current theme once and applies its colour and font to the DONE labels and
			// both section titles; the common control is not themed here.
			var ht = AppCode.ThemeManager.GetCurrentTheme();
			this.BackColor = ht.PanelBackColor;
			this.lblDoneSellBuyTitle.ForeColor = ht.LabelForeColor;
			this.lblDoneExeConditionTitle.ForeColor = ht.LabelForeColor;
			this.lblDispDoneExeCondition.ForeColor = ht.LabelForeColor;
			this.lblDoneRateTitle.ForeColor = ht.LabelForeColor;
			this.lblDoneTrailTitle.ForeColor = ht.LabelForeColor;
			this.lblDispDoneRateOrTrail.ForeColor = ht.LabelForeColor;
			this.lblDoneExpirationTitle.ForeColor = ht.LabelForeColor;
			this.lblDispDoneExpiration.ForeColor = ht.LabelForeColor;
			this.ifTitleLabel.ForeColor = this.doneTitleLabel.ForeColor = ht.LabelForeColor;

			this.lblDoneSellBuyTitle.Font = ht.LabelFont;
			this.lblDoneExeConditionTitle.Font = ht.LabelFont;
			this.lblDispDoneExeCondition.Font = ht.LabelFont;
			this.lblDoneRateTitle.Font = ht.LabelFont;
			this.lblDoneTrailTitle.Font = ht.LabelFont;
			this.lblDispDoneRateOrTrail.Font = ht.LabelFont;
			this.lblDoneExpirationTitle.Font = ht.LabelFont;
			this.lblDispDoneExpiration.Font = ht.LabelFont;
			this.ifTitleLabel.Font = this.doneTitleLabel.Font = ht.LabelFont; 

			//少し幅を広げる
			this.panelIfTitle.Width += 13;
			// Each call adds another 13 pixels to these panels and to the title panel above, and
			// nothing resets the widths between calls.
			this.panelIfContainer.Width += 13;
			this.panelDoneContainer.Width += 13;			
		}

		/// <summary>
		/// 言語ごとのテキストをセットする
		/// [HRSFX006][注文確認画面]
		/// </summary>
		public override void ApplyLanguage(System.Globalization.CultureInfo info)
		{
			base.ApplyLanguage(info);

			// ControlCommon is null if ApplyLanguage runs before Load or when no IF entry was
			// found.
			if (this.ControlCommon != null)
			{
				this.ControlCommon.ApplyLanguage(info);
			}

			ResourceManager rm = new ResourceManager(typeof(Penguin.Languages.Order));

			this.ifTitleLabel.Text = rm.GetString("cwColon", info);
			this.doneTitleLabel.Text = rm.GetString("tabDone", info);

			this.lblDoneSellBuyTitle.Text = rm.GetString("cwPnArea", info);
			this.lblDoneExeConditionTitle.Text = rm.GetString("cwPnArea", info);
			
			this.lblDoneRateTitle.Text = rm.GetString(labelText, info);
			this.lblDoneTrailTitle.Text = rm.GetString("cwPnAreaTrail", info);
			this.lblDoneExpirationTitle.Text = rm.GetString("cwPnArea", info);
			
			// A null DONE entry or an empty pipSpread picks the cwPnGyaku key, otherwise
			// cwPnGyaku_rate. Either one overrides the title set from labelText.
			if ( m_DoneParas == null || String.IsNullOrEmpty( m_DoneParas.pipSpread ) )
			{
				lblDoneRateTitle.Text = rm.GetString("cwPnGyaku", info);
			}
			else
			{
				lblDoneRateTitle.Text = rm.GetString("cwPnGyaku_rate", info);
			}
		}

		private void userCtrlDoneTitle_Load(object sender, EventArgs e)
		{

		}
	}
}
