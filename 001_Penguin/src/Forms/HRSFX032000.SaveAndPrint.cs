/*
 * Saves and restores this chart window's template settings, and prints its charts.
 * LoadTemplateStartup picks a startup template ID by matching a tab index computed from the
 * workspace position against the stored StartUpTemplate entries. SaveSetting builds a local
 * template ID from the workspace index and this form's position, saves the template under it, and
 * records the same ID as a startup entry. Printing runs in three steps. BeginPrint swaps in
 * black-and-white colors and recalculates, PrintPage draws a header and then stacks the standard
 * chart and each visible tech chart down the page, and EndPrint restores the colors from
 * _colorPrintArrayList. The static IsStartLocalSave flag is shared by every form of this class.
 */
using Penguin;
using Penguin.AppCode;
using Penguin.AppCode.Chart;
using Penguin.AppCode.Chart.Trenline;
using Penguin.AppCode.Data;
using Penguin.AppCode.SettingTemplate;
using Penguin.Controls;
using Penguin.Controls.Chart;
using Penguin.Controls.Components;
using Penguin.Controls.CustomControl;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Penguin.Forms
{
	public partial class HRSFX032000 : MDIForm, IPDateTimePickerDelegate
	{
		/// <summary>
		/// Sets TemplateID from the stored startup entries. If Workspace is null, the workspace
		/// list is empty, no settings exist or no entry matches, TemplateID is left unchanged.
		/// </summary>
		private void LoadTemplateStartup()
		{
			if (Workspace != null)
			{
				if (Penguin.AppCode.Data.Workspace.Workspaces != null && Penguin.AppCode.Data.Workspace.Workspaces.Count > 0)
				{
					string text = null;
					if (PenguinApplicationSetting.Instance().Chart.StartUpTemplateSettings != null)
					{
						int count = Penguin.AppCode.Data.Workspace.Workspaces.Count;
						// Offset for this workspace's tab indexes: its position times 7, 8 or 20
						// depending on the version flags. It stays 0 if Workspace is not found in
						// the list.
						int num = 0;
						if (!PenguinApplicationSetting.Instance().Chart.IsVersionPh3_22)
						{
							for (int i = 0; i < count; i++)
							{
								if (Workspace == Penguin.AppCode.Data.Workspace.Workspaces[i])
								{
									num = i * 7;
								}
							}
						}
						else if (!PenguinApplicationSetting.Instance().Chart.IsVersionPh3_40)
						{
							for (int j = 0; j < count; j++)
							{
								if (Workspace == Penguin.AppCode.Data.Workspace.Workspaces[j])
								{
									num = j * 8;
								}
							}
						}
						else
						{
							for (int k = 0; k < count; k++)
							{
								if (Workspace == Penguin.AppCode.Data.Workspace.Workspaces[k])
								{
									num = k * 20;
								}
							}
						}
                        // The loop has no break, so when several entries match, the last one in
                        // the list wins.
                        foreach (Penguin.AppCode.Data.Setting.Chart.StartUpTemplate current in PenguinApplicationSetting.Instance().Chart.StartUpTemplateSettings)
						{
							string templateId = current.TemplateID;
							int tabIndex = current.TabIndex;
							// The target is the index of the last form in this workspace's
							// collection plus the offset. Example: workspace 2 under the 20 branch
							// with 3 forms gives 3 - 1 + 40 = 42.
							if (Workspace.HRSFX032000Collection.Count - 1 + num == tabIndex)
							{
								text = templateId;
							}
						}
					}
					if (text != null)
					{
						TemplateID = text;
					}
				}
			}
		}

		/// <summary>
		/// Any exception is swallowed. Because the steps run in order, a failure in
		/// SaveTemplateLocal also skips the trend line save and base.SaveSetting.
		/// </summary>
		public override void SaveSetting()
		{
			try
			{
				SaveTemplateLocal();
				SaveTrendlineFile();
				base.SaveSetting();
			}
			catch (Exception)
			{
			}
		}

        private void SaveTrendlineFile()
		{
			Penguin.AppCode.Chart.Trenline.TrenLineCollection.SaveTrendLine();
		}

		/// <summary>
		/// Stores this form's chart settings as a local template, then passes the same ID to
		/// saveTemplate and to SaveTemplateStartUp so the startup entry points at the template just
		/// written.
		/// </summary>
		private void SaveTemplateLocal()
		{
			TemplateSetting templateSetting = new TemplateSetting();
			ChartOtherSetting templateData = new ChartOtherSetting();
			// The first local save after start-up deletes all local templates once and sets the
			// static flag. Later saves from other forms in the same session then add to the set
			// instead of wiping it.
			if (!HRSFX032000.IsStartLocalSave)
			{
				Penguin.AppCode.SettingTemplate.SettingTemplateXMLParsers.DeleteAllLocalTemplates();
				HRSFX032000.IsStartLocalSave = true;
			}
			// The ChartOtherSetting created above is replaced here by GetTemplateData's result.
			templateData = GetTemplateData();
			CheckToRemoveChartScreen();
			// The ID starts from a fixed prefix. The workspace index and this form's index in
			// HRSFX032000Collection are appended, each after its own separator. If the workspace
			// is not found, the ID is the prefix alone.
			string text = js.bta(317163);
			int count = Penguin.AppCode.Data.Workspace.Workspaces.Count;
			for (int i = 0; i < count; i++)
			{
				if (Workspace == Penguin.AppCode.Data.Workspace.Workspaces[i])
				{
					text = text + js.bta(317146) + i.ToString();
					if (Workspace != null)
					{
						int count2 = Workspace.HRSFX032000Collection.Count;
						for (int j = 0; j < count2; j++)
						{
							if (Workspace.HRSFX032000Collection[j] == this)
							{
								text = text + js.bta(317151) + j.ToString();
							}
						}
					}
				}
			}
			// The template is saved unnamed and not as default, with Info taken from the chart
			// data's DisplayText.
			templateSetting.ID = text;
			templateSetting.Name = "";
			templateSetting.Info = templateData.DisplayText;
			templateSetting.IsDefault = false;
            Penguin.AppCode.SettingTemplate.SettingTemplateXMLParsers.SaveLocalTemplate(templateSetting, templateData, null);
			saveTemplate(text);
			SaveTemplateStartUp(text);
		}

        /// <summary>
        /// Returns null when GetCurrentTemplate finds nothing for the fixed key. Otherwise it fills
        /// the object returned by CloneMe, not the one GetCurrentTemplate returned, with the
        /// current chart data.
        /// </summary>
        public TemplateSetting GetLocalSavingTemplate()
		{
			TemplateSetting templateSetting = new TemplateSetting();
			ChartOtherSetting chartOtherSetting = new ChartOtherSetting();
			templateSetting = GetCurrentTemplate(js.bta(317126));
			if (templateSetting != null)
			{
				templateSetting = templateSetting.CloneMe();
				chartOtherSetting = GetTemplateData();
                templateSetting.Name = "";
                templateSetting.Info = chartOtherSetting.DisplayText;
				templateSetting.IsDefault = false;
				templateSetting.ChartOtherConfig = chartOtherSetting;
			}
			return templateSetting;
		}

		/// <summary>
		/// Records nextId under a tab index of this form's position plus the workspace index times
		/// 20. Example: workspace 1, form at position 3 gives 23. If either is not found, tabIndex
		/// stays 0. Exceptions are only written to the console.
		/// </summary>
		private void SaveTemplateStartUp(string nextId)
		{
			try
			{
				if (Workspace != null)
				{
					int count = Penguin.AppCode.Data.Workspace.Workspaces.Count;
					int tabIndex = 0;
					for (int i = 0; i < count; i++)
					{
						if (Workspace == Penguin.AppCode.Data.Workspace.Workspaces[i])
						{
							int num = i * 20;
							if (Workspace != null)
							{
								int count2 = Workspace.HRSFX032000Collection.Count;
								for (int j = 0; j < count2; j++)
								{
									if (Workspace.HRSFX032000Collection[j] == this)
									{
										tabIndex = j + num;
										// Stops at the first match, so if the form somehow
										// appeared twice, the lower index is used.
										break;
									}
								}
							}
						}
					}
					Penguin.AppCode.Data.Setting.Chart.StartUpTemplate startUpTemplate = new Penguin.AppCode.Data.Setting.Chart.StartUpTemplate();
					startUpTemplate.TemplateID = nextId;
					startUpTemplate.TabIndex = tabIndex;
					if (PenguinApplicationSetting.Instance().Chart.StartUpTemplateSettings == null)
					{
						PenguinApplicationSetting.Instance().Chart.StartUpTemplateSettings = new List<Penguin.AppCode.Data.Setting.Chart.StartUpTemplate>();
					}
					else
					{
						// Removes every existing entry for which Equals returns true before adding
						// the new one. The k-- keeps the loop from skipping the element that
						// shifts into slot k after RemoveAt.
						for (int k = 0; k < PenguinApplicationSetting.Instance().Chart.StartUpTemplateSettings.Count; k++)
						{
							if (PenguinApplicationSetting.Instance().Chart.StartUpTemplateSettings[k].Equals(startUpTemplate))
							{
								PenguinApplicationSetting.Instance().Chart.StartUpTemplateSettings.RemoveAt(k);
								k--;
							}
						}
					}
					PenguinApplicationSetting.Instance().Chart.StartUpTemplateSettings.Add(startUpTemplate);
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex.Message);
			}
		}

		/// <summary>
		/// Draws one page: a title line, then the standard chart, then each visible tech chart
		/// below it. The page height is shared among the charts in proportion to their on-screen
		/// heights.
		/// </summary>
		private void prtDocChart_PrintPage(object sender, PrintPageEventArgs e)
		{
			int gap = 10;
			Pen p = new Pen(new SolidBrush(Color.Black));
			Font font = new Font(ThemeStore.GetInstance().BaseFont.Name, ThemeStore.GetInstance().BaseFont.Size * ((float)4 / 3), GraphicsUnit.Pixel);
			string text = string.Format(js.bta(317108), cbbcurrentpair.Items[cbbcurrentpair.SelectedIndex].ToString(), ((DataRowView)cbbtimeunit.SelectedItem).Row[js.bta(317115)].ToString());
			int printHeight;
			int printWidth;
			// In landscape the printable area's width and height are swapped, so printWidth is
			// always the horizontal extent on the page.
			if (e.PageSettings.Landscape)
			{
				printHeight = (int)e.PageSettings.PrintableArea.Width;
				printWidth = (int)e.PageSettings.PrintableArea.Height;
			}
			else
			{
				printHeight = (int)e.PageSettings.PrintableArea.Height;
				printWidth = (int)e.PageSettings.PrintableArea.Width;
			}
			// Centres the printable area by splitting the leftover page size equally. Example:
			// bounds width 850 and printWidth 800 give left and right margins of 25.
			int marginX = e.PageSettings.Margins.Right = (e.PageSettings.Bounds.Width - printWidth) / 2;
			e.PageSettings.Margins.Left = marginX;
			int marginY = e.PageSettings.Margins.Bottom = (e.PageSettings.Bounds.Height - printHeight) / 2;
			e.PageSettings.Margins.Top = marginY;
			// Reserves 20 units for the title line drawn at the top, which the later 15-unit
			// translate steps over.
			printHeight -= 20;
			// totalHeight is the on-screen height of the standard chart plus every tech chart that
			// is shown. It is the denominator for the scaling below.
			int totalHeight = chartStd.Height;
			if (!_isHideAllTechChart)
			{
				if (mShowTechArray[0])
				{
					totalHeight += chartTech1.Height;
				}
				if (mShowTechArray[1])
				{
					totalHeight += chartTech2.Height;
				}
				if (mShowTechArray[2])
				{
					totalHeight += chartTech3.Height;
				}
				if (mShowTechArray[3])
				{
					totalHeight += chartTech4.Height;
				}
				if (mShowTechArray[4])
				{
					totalHeight += chartTech5.Height;
				}
				if (mShowTechArray[5])
				{
					totalHeight += chartTech6.Height;
				}
				if (mShowTechArray[6])
				{
					totalHeight += chartTech7.Height;
				}
				if (mShowTechArray[7])
				{
					totalHeight += chartTech8.Height;
				}
			}
			// One gap is removed per shown tech chart. Each chart then gets its share of what is
			// left. Example: std 400 and one tech of 200 give total 600; with printHeight 980 the
			// available height is 970, so std gets 646 and the tech chart 323.
			int availableHeight = printHeight - (_isHideAllTechChart ? 0 : GetNumberOfTechChartShowed()) * gap;
			int stdHeight = (int)((float)chartStd.Height / (float)totalHeight * (float)availableHeight);
			int tech1Height = (int)((float)chartTech1.Height / (float)totalHeight * (float)availableHeight);
			int tech2Height = (int)((float)chartTech2.Height / (float)totalHeight * (float)availableHeight);
			int tech3Height = (int)((float)chartTech3.Height / (float)totalHeight * (float)availableHeight);
			int tech4Height = (int)((float)chartTech4.Height / (float)totalHeight * (float)availableHeight);
			int tech5Height = (int)((float)chartTech5.Height / (float)totalHeight * (float)availableHeight);
			int tech6Height = (int)((float)chartTech6.Height / (float)totalHeight * (float)availableHeight);
			int tech7Height = (int)((float)chartTech7.Height / (float)totalHeight * (float)availableHeight);
			int tech8Height = (int)((float)chartTech8.Height / (float)totalHeight * (float)availableHeight);
			// stdBitmap is used here only for its Width and Height.
			Bitmap stdBitmap = new Bitmap(printWidth, stdHeight);
			Bitmap tech1Bitmap = null;
			Bitmap tech2Bitmap = null;
			Bitmap tech3Bitmap = null;
			Bitmap tech4Bitmap = null;
			Bitmap tech5Bitmap = null;
			Bitmap tech6Bitmap = null;
			Bitmap tech7Bitmap = null;
			Bitmap tech8Bitmap = null;
			// With no tech chart shown, the standard chart takes the whole printable height.
			if (GetNumberOfTechChartShowed() == 0)
			{
				stdBitmap = new Bitmap(printWidth, printHeight);
			}
			StringFormat stringFormat = new StringFormat();
			e.Graphics.DrawString(text, font, new SolidBrush(Color.Black), 0f, 0f, stringFormat);
			e.Graphics.TranslateTransform(0f, 15f);
			// The standard chart is skipped when its scaled height is 4 or less.
			if (stdBitmap.Height > 4)
			{
				DoDrawBackGroudLayerStdChart(e.Graphics, stdBitmap.Width, stdBitmap.Height);
				PrintChart(e.Graphics, stdBitmap.Width, stdBitmap.Height);
			}
			// TranslateTransform adds to the current transform, so each tech chart moves the
			// origin down by the height of the chart drawn just before it plus gap.
			if (mShowTechArray[0] && !_isHideAllTechChart)
			{
				tech1Bitmap = new Bitmap(printWidth, tech1Height);
				e.Graphics.TranslateTransform(0f, (float)(stdBitmap.Height + gap));
				if (!_isPrintBlackWhiteMode)
				{
					// Background layers are drawn only in color mode.
					DoDrawBackGroudLayerTechChart(e.Graphics, tech1Bitmap, js.bta(317088));
				}
				DoDrawTechChart(e.Graphics, tech1Bitmap, js.bta(317088));
				Dictionary<string, int> techChartMargin = GetTechChartMargin(false);
				// The inner rectangle outlines the plot area, inset by the tech chart margins. The
				// outer rectangle borders the whole chart slot.
				e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor, 1f), techChartMargin[js.bta(317099)], techChartMargin[js.bta(317079)], tech1Bitmap.Width - (techChartMargin[js.bta(317069)] + techChartMargin[js.bta(317099)]), tech1Bitmap.Height - (techChartMargin[js.bta(317079)] + techChartMargin[js.bta(316794)]));
				e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor, 1f), 0, 0, tech1Bitmap.Width, tech1Bitmap.Height);
			}
			if (mShowTechArray[1] && !_isHideAllTechChart)
			{
				tech2Bitmap = new Bitmap(printWidth, tech2Height);
				// Chart 2 is placed below chart 1 if that is shown, otherwise below the standard
				// chart.
				if (mShowTechArray[0])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech1Bitmap.Height));
				}
				else
				{
					e.Graphics.TranslateTransform(0f, (float)(stdBitmap.Height + gap));
				}
				if (!_isPrintBlackWhiteMode)
				{
					DoDrawBackGroudLayerTechChart(e.Graphics, tech2Bitmap, js.bta(316781));
				}
				DoDrawTechChart(e.Graphics, tech2Bitmap, js.bta(316781));
				Dictionary<string, int> techChartMargin2 = GetTechChartMargin(false);
				e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor, 1f), techChartMargin2[js.bta(317099)], techChartMargin2[js.bta(317079)], tech2Bitmap.Width - (techChartMargin2[js.bta(317069)] + techChartMargin2[js.bta(317099)]), tech2Bitmap.Height - (techChartMargin2[js.bta(317079)] + techChartMargin2[js.bta(316794)]));
				e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor, 1f), 0, 0, tech2Bitmap.Width, tech2Bitmap.Height);
			}
			if (mShowTechArray[2] && !_isHideAllTechChart)
			{
				tech3Bitmap = new Bitmap(printWidth, tech3Height);
				// The else-if chain walks back to the nearest lower-numbered shown chart, since
				// that is where the origin currently sits. The same pattern repeats for charts 4
				// to 8.
				if (mShowTechArray[1])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech2Bitmap.Height));
				}
				else if (mShowTechArray[0])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech1Bitmap.Height));
				}
				else
				{
					e.Graphics.TranslateTransform(0f, (float)(stdBitmap.Height + gap));
				}
				if (!_isPrintBlackWhiteMode)
				{
					DoDrawBackGroudLayerTechChart(e.Graphics, tech3Bitmap, js.bta(316746));
				}
				DoDrawTechChart(e.Graphics, tech3Bitmap, js.bta(316746));
				Dictionary<string, int> techChartMargin3 = GetTechChartMargin(false);
				e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor, 1f), techChartMargin3[js.bta(317099)], techChartMargin3[js.bta(317079)], tech3Bitmap.Width - (techChartMargin3[js.bta(317069)] + techChartMargin3[js.bta(317099)]), tech3Bitmap.Height - (techChartMargin3[js.bta(317079)] + techChartMargin3[js.bta(316794)]));
				e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor, 1f), 0, 0, tech3Bitmap.Width, tech3Bitmap.Height);
			}
			if (mShowTechArray[3] && !_isHideAllTechChart)
			{
				tech4Bitmap = new Bitmap(printWidth, tech4Height);
				if (mShowTechArray[2])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech3Bitmap.Height));
				}
				else if (mShowTechArray[1])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech2Bitmap.Height));
				}
				else if (mShowTechArray[0])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech1Bitmap.Height));
				}
				else
				{
					e.Graphics.TranslateTransform(0f, (float)(stdBitmap.Height + gap));
				}
				if (!_isPrintBlackWhiteMode)
				{
					DoDrawBackGroudLayerTechChart(e.Graphics, tech4Bitmap, js.bta(316694));
				}
				DoDrawTechChart(e.Graphics, tech4Bitmap, js.bta(316694));
				Dictionary<string, int> techChartMargin4 = GetTechChartMargin(false);
				e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor, 1f), techChartMargin4[js.bta(317099)], techChartMargin4[js.bta(317079)], tech4Bitmap.Width - (techChartMargin4[js.bta(317069)] + techChartMargin4[js.bta(317099)]), tech4Bitmap.Height - (techChartMargin4[js.bta(317079)] + techChartMargin4[js.bta(316794)]));
				e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor, 1f), 0, 0, tech4Bitmap.Width, tech4Bitmap.Height);
			}
			if (mShowTechArray[4] && !_isHideAllTechChart)
			{
				tech5Bitmap = new Bitmap(printWidth, tech5Height);
				if (mShowTechArray[3])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech4Bitmap.Height));
				}
				else if (mShowTechArray[2])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech3Bitmap.Height));
				}
				else if (mShowTechArray[1])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech2Bitmap.Height));
				}
				else if (mShowTechArray[0])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech1Bitmap.Height));
				}
				else
				{
					e.Graphics.TranslateTransform(0f, (float)(stdBitmap.Height + gap));
				}
				if (!_isPrintBlackWhiteMode)
				{
					DoDrawBackGroudLayerTechChart(e.Graphics, tech5Bitmap, js.bta(316926));
				}
				DoDrawTechChart(e.Graphics, tech5Bitmap, js.bta(316926));
				Dictionary<string, int> techChartMargin5 = GetTechChartMargin(false);
				e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor, 1f), techChartMargin5[js.bta(317099)], techChartMargin5[js.bta(317079)], tech5Bitmap.Width - (techChartMargin5[js.bta(317069)] + techChartMargin5[js.bta(317099)]), tech5Bitmap.Height - (techChartMargin5[js.bta(317079)] + techChartMargin5[js.bta(316794)]));
				e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor, 1f), 0, 0, tech5Bitmap.Width, tech5Bitmap.Height);
			}
			if (mShowTechArray[5] && !_isHideAllTechChart)
			{
				tech6Bitmap = new Bitmap(printWidth, tech6Height);
				if (mShowTechArray[4])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech5Bitmap.Height));
				}
				else if (mShowTechArray[3])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech4Bitmap.Height));
				}
				else if (mShowTechArray[2])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech3Bitmap.Height));
				}
				else if (mShowTechArray[1])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech2Bitmap.Height));
				}
				else if (mShowTechArray[0])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech1Bitmap.Height));
				}
				else
				{
					e.Graphics.TranslateTransform(0f, (float)(stdBitmap.Height + gap));
				}
				if (!_isPrintBlackWhiteMode)
				{
					DoDrawBackGroudLayerTechChart(e.Graphics, tech6Bitmap, js.bta(316851));
				}
				DoDrawTechChart(e.Graphics, tech6Bitmap, js.bta(316851));
				Dictionary<string, int> techChartMargin6 = GetTechChartMargin(false);
				e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor, 1f), techChartMargin6[js.bta(317099)], techChartMargin6[js.bta(317079)], tech6Bitmap.Width - (techChartMargin6[js.bta(317069)] + techChartMargin6[js.bta(317099)]), tech6Bitmap.Height - (techChartMargin6[js.bta(317079)] + techChartMargin6[js.bta(316794)]));
				e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor, 1f), 0, 0, tech6Bitmap.Width, tech6Bitmap.Height);
			}
			if (mShowTechArray[6] && !_isHideAllTechChart)
			{
				tech7Bitmap = new Bitmap(printWidth, tech7Height);
				if (mShowTechArray[5])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech6Bitmap.Height));
				}
				else if (mShowTechArray[4])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech5Bitmap.Height));
				}
				else if (mShowTechArray[3])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech4Bitmap.Height));
				}
				else if (mShowTechArray[2])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech3Bitmap.Height));
				}
				else if (mShowTechArray[1])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech2Bitmap.Height));
				}
				else if (mShowTechArray[0])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech1Bitmap.Height));
				}
				else
				{
					e.Graphics.TranslateTransform(0f, (float)(stdBitmap.Height + gap));
				}
				if (!_isPrintBlackWhiteMode)
				{
					DoDrawBackGroudLayerTechChart(e.Graphics, tech7Bitmap, js.bta(316822));
				}
				DoDrawTechChart(e.Graphics, tech7Bitmap, js.bta(316822));
				Dictionary<string, int> techChartMargin7 = GetTechChartMargin(false);
				e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor, 1f), techChartMargin7[js.bta(317099)], techChartMargin7[js.bta(317079)], tech7Bitmap.Width - (techChartMargin7[js.bta(317069)] + techChartMargin7[js.bta(317099)]), tech7Bitmap.Height - (techChartMargin7[js.bta(317079)] + techChartMargin7[js.bta(316794)]));
				e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor, 1f), 0, 0, tech7Bitmap.Width, tech7Bitmap.Height);
			}
			if (mShowTechArray[7] && !_isHideAllTechChart)
			{
				tech8Bitmap = new Bitmap(printWidth, tech8Height);
				if (mShowTechArray[6])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech7Bitmap.Height));
				}
				else if (mShowTechArray[5])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech6Bitmap.Height));
				}
				else if (mShowTechArray[4])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech5Bitmap.Height));
				}
				else if (mShowTechArray[3])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech4Bitmap.Height));
				}
				else if (mShowTechArray[2])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech3Bitmap.Height));
				}
				else if (mShowTechArray[1])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech2Bitmap.Height));
				}
				else if (mShowTechArray[0])
				{
					e.Graphics.TranslateTransform(0f, (float)(gap + tech1Bitmap.Height));
				}
				else
				{
					e.Graphics.TranslateTransform(0f, (float)(stdBitmap.Height + gap));
				}
				if (!_isPrintBlackWhiteMode)
				{
					DoDrawBackGroudLayerTechChart(e.Graphics, tech8Bitmap, js.bta(316539));
				}
				DoDrawTechChart(e.Graphics, tech8Bitmap, js.bta(316539));
				Dictionary<string, int> techChartMargin8 = GetTechChartMargin(false);
				e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor, 1f), techChartMargin8[js.bta(317099)], techChartMargin8[js.bta(317079)], tech8Bitmap.Width - (techChartMargin8[js.bta(317069)] + techChartMargin8[js.bta(317099)]), tech8Bitmap.Height - (techChartMargin8[js.bta(317079)] + techChartMargin8[js.bta(316794)]));
				e.Graphics.DrawRectangle(new Pen(ThemeStore.GetInstance().BorderColor, 1f), 0, 0, tech8Bitmap.Width, tech8Bitmap.Height);
			}
			// The bitmaps are only disposed at the end. The tech bitmaps stay null for charts that
			// were not drawn, hence the null checks.
			stdBitmap.Dispose();
			if (tech1Bitmap != null)
			{
				tech1Bitmap.Dispose();
			}
			if (tech2Bitmap != null)
			{
				tech2Bitmap.Dispose();
			}
			if (tech3Bitmap != null)
			{
				tech3Bitmap.Dispose();
			}
			if (tech4Bitmap != null)
			{
				tech4Bitmap.Dispose();
			}
			if (tech5Bitmap != null)
			{
				tech5Bitmap.Dispose();
			}
			if (tech6Bitmap != null)
			{
				tech6Bitmap.Dispose();
			}
			if (tech7Bitmap != null)
			{
				tech7Bitmap.Dispose();
			}
			if (tech8Bitmap != null)
			{
				tech8Bitmap.Dispose();
			}
		}

		/// <summary>
		/// Runs before the first page. Black-and-white mode is used when the page settings ask for
		/// no color or the printer cannot print color.
		/// </summary>
		private void prtDocChart_BeginPrint(object sender, PrintEventArgs e)
		{
			_isPrintBlackWhiteMode = !prtDocChart.DefaultPageSettings.Color;
			if (!prtDocChart.PrinterSettings.SupportsColor)
			{
				_isPrintBlackWhiteMode = true;
			}
			_isPrinting = true;
			if (_isPrintBlackWhiteMode && _chartSetting != null)
			{
				// Stores the original colors in _colorPrintArrayList before changing them. Slots 0
				// to 2 hold the first setting's colors 0 to 2, and the next slot holds the second
				// setting's color 1. EndPrint reads them back by these positions.
				if (_chartSetting.Length > 0)
				{
					if (_chartSetting[0] != null)
					{
						cChartSetting firstSetting = _chartSetting[0];
						_colorPrintArrayList.Add(firstSetting.m_arrColors[0]);
						_colorPrintArrayList.Add(firstSetting.m_arrColors[1]);
						_colorPrintArrayList.Add(firstSetting.m_arrColors[2]);
						// Only color 0 of the first setting is changed, to white. Colors 1 and 2
						// are saved but not altered here.
						firstSetting.m_arrColors[0] = Color.FromArgb(255, 255, 255);
						_chartSetting[0] = firstSetting;
					}
					if (_chartSetting[1] != null)
					{
						cChartSetting secondSetting = _chartSetting[1];
						_colorPrintArrayList.Add(secondSetting.m_arrColors[1]);
						secondSetting.m_arrColors[1] = Color.Transparent;
						_chartSetting[1] = secondSetting;
					}
				}
			}
			// Recalculates after the colors change so the pages use the print colors.
			DoCalc();
		}

		/// <summary>
		/// Puts back the colors saved in BeginPrint, clears the saved list, clears _isPrinting,
		/// then calls HandleDataReturn.
		/// </summary>
		private void prtDocChart_EndPrint(object sender, PrintEventArgs e)
		{
			if (_isPrintBlackWhiteMode && _chartSetting != null)
			{
				if (_chartSetting.Length > 0)
				{
					if (_chartSetting[0] != null)
					{
						cChartSetting firstSetting = _chartSetting[0];
						// Restoring reads slots 0 to 2, so it relies on BeginPrint having stored
						// the first setting's three colors first.
						if (_colorPrintArrayList.Count > 0)
						{
							firstSetting.m_arrColors[0] = _colorPrintArrayList[0];
							firstSetting.m_arrColors[1] = _colorPrintArrayList[1];
							firstSetting.m_arrColors[2] = _colorPrintArrayList[2];
						}
						_chartSetting[0] = firstSetting;
					}
					if (_chartSetting[1] != null)
					{
						cChartSetting secondSetting = _chartSetting[1];
						// The current color is added to the list before slot 3 is read back. Slot
						// 3 still holds the value BeginPrint stored, so the list is only longer
						// until the Clear below.
						_colorPrintArrayList.Add(secondSetting.m_arrColors[1]);
						if (_colorPrintArrayList.Count > 0)
						{
							secondSetting.m_arrColors[1] = _colorPrintArrayList[3];
						}
						_chartSetting[1] = secondSetting;
					}
				}
			}
			if (_colorPrintArrayList.Count > 0)
			{
				_colorPrintArrayList.Clear();
			}
			_isPrinting = false;
			HandleDataReturn();
		}

		/// <summary>
		/// Draws the standard chart into the given width and height on graphics, but only when
		/// ValidateDataToDrawStdChart(false) passes. The layers go in this order: grid, header
		/// background, std overlays 3, 5, 7 and 8, the basic chart, the info text, std overlays 0,
		/// 1, 2, 4, 6 and 9, and finally the drawn objects.
		/// </summary>
		public void PrintChart(Graphics graphics, int width, int height)
		{
			if (ValidateDataToDrawStdChart(false))
			{
				int calcCount = _basicChartCalc.m_arrChartCalcData.Count;
				int orgCount = _basicChartCalc.m_arrOrgData.Count;
				// futureCount is how far the viewport width exceeds the number of displayed
				// candles.
				int futureCount = _viewPortWidth - Penguin.AppCode.Chart.ChartConst.NUMBER_DISPLAY_CANDLE;
				// Calculated entries beyond the original data are removed before the lengths are
				// recomputed.
				int removeCount = calcCount - orgCount;
				RemoveChartDataOfFutureAreaBefore(removeCount);
				calcCount = _basicChartCalc.m_arrChartCalcData.Count;
				// _maxLength becomes the data count plus the future area, and _validId equals
				// futureCount. Example: a viewport 20 wider than the constant with 520 entries
				// gives _maxLength 540 and _validId 20.
				_maxLength = calcCount + futureCount;
				int validId = _maxLength - calcCount;
				_validId = validId;
				AlignToPrintStdChart(calcCount, validId);
				// When drawing comes from a tick, the cursor-derived values are refreshed from the
				// last mouse X before drawing, using the same 5-unit left margin.
				if (_isTickCall)
				{
					getValueStdChartFromCursor(_lastMouseXPointOnChart, 5, _marginRight);
					_chartDateValue = _basicChartCalc.GetTimeAtX(_lastMouseXPointOnChart - 5, chartStd.Width - (_marginRight + 5), _startViewPort, _viewPortWidth);
					getValueBasicChartFromCursor();
					getValueTechChartFromCursor();
				}
				double topLimit = _stdMinMax[0];
				double bottomLimit = _stdMinMax[1];
				int marginLeft = 5;
				SetHeightForTop4PriceArea();
				int marginBottom = 5;
				int marginRight = _marginRight;
				// The plot area starts below the header rows (MarginTopTech times visible std
				// count minus 2), the time axis, the top price area and the collapse area.
				int marginTop = MarginTopTech * (_numStdVisible - 2) + TimeAxisHeightArea + Top4PriceArea + _collapseAreaHeight;
				_topLimit = (double)marginTop;
				_basicChartCalc.m_HeaderTextPointF = new PointF((float)marginLeft, (float)MarginTopTech * (float)(_numStdVisible - 3) + (float)Top4PriceArea + (float)_collapseAreaHeight);
				_basicChartCalc.DrawGrid(graphics, width, height, width - (marginRight + marginLeft), height - (marginTop + marginBottom), marginLeft, marginTop, topLimit, bottomLimit, _startViewPort, _viewPortWidth, _decimalEffectiveDigit, _isPrintBlackWhiteMode);
				int headerIndex = 0;
				// Header text for each shown std overlay goes on its own row, MarginTopTech apart.
				// When collapse flag 8 is set, it is moved to y = -1000, which puts it off the
				// page.
				for (int i = 0; i < _showStd.Length; i++)
				{
					if (_showStd[i] && _stdChartCalc[i] != null)
					{
						_stdChartCalc[i].m_HeaderTextPointF = (_isColapseChartHeaderTexArray[8] ? new PointF((float)marginLeft, -1000f) : new PointF((float)marginLeft, (float)MarginTopTech * (float)headerIndex + (float)Top4PriceArea + (float)_collapseAreaHeight));
						headerIndex++;
					}
				}
				graphics.FillRectangle(new SolidBrush(((cChartDetailSetting)_chartSetting[TwoLineHeight30]).DisplayTechnicalDetailBackgroundColor), 1f, (float)Top4PriceArea, (float)width - 2.5f, (float)MarginTopTech * (_numStdVisible - 2) + 0.5f);
				for (int j = 0; j < _showStd.Length; j++)
				{
					if (_showStd[j])
					{
						if (j == 3 || j == 5 || j == 7 || j == 8)
						{
							if (_stdChartCalc[j] != null)
							{
								_stdChartCalc[j].m_bIsFromTickCall = _isTickCall;
								_stdChartCalc[j].m_arrSetting = _chartSetting;
								_stdChartCalc[j].Top4ValueAreaHeight = MarginTopTech;
								_stdChartCalc[j].TimeAxisHeight = TimeAxisHeightArea;
								_stdChartCalc[j].DrawOn(graphics, width, height, width - (marginRight + marginLeft), height - (marginTop + marginBottom), marginLeft, marginTop, topLimit, bottomLimit, _startViewPort, _viewPortWidth, _decimalEffectiveDigit);
							}
						}
					}
				}
				_basicChartCalc.m_bIsFromTickCall = _isTickCall;
				_basicChartCalc.Top4ValueAreaHeight = MarginTopTech;
				_basicChartCalc.TimeAxisHeight = TimeAxisHeightArea;
				_basicChartCalc.DrawOn(graphics, width, height, width - (marginRight + marginLeft), height - (marginTop + marginBottom), marginLeft, marginTop, topLimit, bottomLimit, _startViewPort, _viewPortWidth, _decimalEffectiveDigit);
				PrintStdChartInformation(graphics, width);
				// A separator line goes under the header rows when more than two std overlays are
				// visible. Otherwise it goes below the collapse area, and only if that area is
				// collapsed.
				if (_numStdVisible > 2)
				{
					graphics.DrawLine(new Pen(new SolidBrush(Color.Black)), 0, MarginTopTech * (_numStdVisible - 2) + Top4PriceArea + 1, width - 1, MarginTopTech * (_numStdVisible - 2) + Top4PriceArea + 1);
				}
				else if (_isColapseChartHeaderTexArray[8])
				{
					graphics.DrawLine(new Pen(new SolidBrush(Color.Black)), 0, MarginTopTech * (_numStdVisible - 2) + Top4PriceArea + _collapseAreaHeight, width - 1, MarginTopTech * (_numStdVisible - 2) + Top4PriceArea + _collapseAreaHeight);
				}
				for (int k = 0; k < _showStd.Length; k++)
				{
					if (_showStd[k])
					{
						if (k == 0 || k == 1 || k == 2 || k == 4 || k == 6 || k == 9)
						{
							if (_stdChartCalc[k] != null)
							{
								// These overlays are drawn while holding chartStd.m_Lock, after
								// the basic chart, so they sit on top of it.
								lock (chartStd.m_Lock)
								{
									_stdChartCalc[k].m_bIsFromTickCall = _isTickCall;
									_stdChartCalc[k].m_arrSetting = _chartSetting;
									_stdChartCalc[k].Top4ValueAreaHeight = MarginTopTech;
									_stdChartCalc[k].TimeAxisHeight = TimeAxisHeightArea;
									_stdChartCalc[k].DrawOn(graphics, width, height, width - (marginRight + marginLeft), height - (marginTop + marginBottom), marginLeft, marginTop, topLimit, bottomLimit, _startViewPort, _viewPortWidth, _decimalEffectiveDigit);
								}
							}
						}
					}
				}
				DoCalcObject();
				// The lookup takes the currency pair at _currencyIndex from cbbcurrentpair as its
				// key.
				DoDrawObjects(8, graphics, width, height, width - (marginRight + marginLeft), height - (marginTop + marginBottom), marginLeft, marginTop, topLimit, bottomLimit, _startViewPort, _viewPortWidth, CurrentcyLut[cbbcurrentpair.Items[_currencyIndex].ToString()]);
			}
		}
	}
}
