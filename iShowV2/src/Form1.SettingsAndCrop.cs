/*
 * Reads the form's settings controls into a Settings object, loads saved XML presets into the
 * menus, crops images to a configured size, and dumps the loaded web page's links and images as
 * text. SetSettings must succeed before Settings_ holds usable crop values for Effect, because
 * both Effect overloads read AutoCutWidth, AutoCutHeight and AutoCutRegion from Settings_.
 * SearchSettings fills the preset and site menus, and the preset items later call ImportSettings
 * with the file path kept in their tooltip. Reports from the checks and page parsing go to
 * MessageTotal.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

namespace iShow_V2
{
	public partial class Form1 : Form
	{
		// 从控件中获取设置
		public int SetSettings(Settings tempSettings)
		{
			// Collects one line per automatic correction, each starting with a line break. On
			// success it is trimmed and shown in MessageTotal; a return of 0 after a message box
			// means the settings are rejected, while controls already rewritten above that point
			// keep their new text.
			string W = "";   // 警告

			// 检查文件命名模板是否为空,如果为空则使用默认模板并发出提示
			if (toolStripTextBox26.Text == "")
			{
				// An empty template is written back into the text box as well, so the user sees
				// the value actually used.
				toolStripTextBox26.Text = "<ID>";   // 默认文件名模板
				W = W + "\r\n软件自动添加了未设定的的图片命名模板;";
			}
			// The target folder is taken from the menu item's own text, which holds the
			// placeholder until a folder is chosen.
			tempSettings.FileNameTemplet = toolStripTextBox26.Text;
			
			// 检查图片保存目录是否设定且存在,如果未设定则设置为执行目录并发出提示
			if (尚未设置的目录ToolStripMenuItem.Text == "尚未设置的目录(点击打开)")
			{
				// Replacing the placeholder with the startup folder means the existence check
				// below always sees a real path.
				尚未设置的目录ToolStripMenuItem.Text = Application.StartupPath;
				W = W + "\r\n由于未设定图片保存目录,目录已被设定在程序所在目录;";
			}
			DirectoryInfo DI;
			try
			{
				// Any path the DirectoryInfo constructor or Create rejects lands in the catch
				// below and fails the whole call with 0.
				DI = new DirectoryInfo(尚未设置的目录ToolStripMenuItem.Text);
				
				// 如果用户允许使用程序默认设置且存储目录不存在则自动创建目录并发出提示
				if (DI.Exists == false)
				{
					// Only with UseProgramDefault is a missing folder created; otherwise the user
					// must fix the path and the method stops here.
					if (UseProgramDefault == true)
					{
						DI.Create();
						W = W + "\r\n由于图片保存目录不存在,软件已自动创建该目录;";
					}
					else
					{
						MessageBox.Show("请设置正确的存储目录.",
						                "错误",
						                MessageBoxButtons.OK,
						                MessageBoxIcon.Asterisk);
						return 0;
					}
				}
			}
			catch
			{
				MessageBox.Show("请设置正确的存储目录.",
				                "错误",
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Asterisk);
				return 0;
			}
			tempSettings.TargetPath = 尚未设置的目录ToolStripMenuItem.Text;
			
			// 检查线程数设置
			try
			{
				// int.Parse accepts a sign and surrounding spaces, so "-3" or " 8 " pass
				// unchanged; only text that is not an integer reaches the fallback of 5 threads.
				tempSettings.ThreadLimit = int.Parse(toolStripTextBox15.Text);
			}
			catch
			{
				if (UseProgramDefault == true)
				{
					tempSettings.ThreadLimit = 5;   // 5线程
					W = W + "\r\n由于线程数上限设置含有非法字符,软件自动设置线程数为5;";
				}
				else
				{
					MessageBox.Show("最小线程数的设置中存在非数字字符.",
					                "错误",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Asterisk);
					return 0;
				}
			}

			// 检查完成后自动关机设置
			tempSettings.AutoShutdown = 完成后自动关机ToolStripMenuItem.Checked;

			// 检查页面网址列表是否为空以决定是否设置网络定位匹配
			if (List0.Count > 0)
			{
				// The host of the first page is lowercased so the loop below can compare hosts
				// without regard to case.
				tempSettings.Host = List0[0].Url.Host.ToLower();
			}
			else
			{
				tempSettings.Host = "";   // 空
			}
			
			// 检查网址列表是否都属于同一个服务器
			for(int S = 0; S < List0.Count; S++)
			{
				// One page on a different host empties Host. For example, pages on a.example and
				// A.EXAMPLE keep "a.example", but adding b.example gives "".
				if (List0[S].Url.Host.ToLower() != tempSettings.Host)
				{
					tempSettings.Host = "";   // 空
					break;
				}
			}

			// 检查 图片过滤格式
			if (pNGToolStripMenuItem.Checked == true)
			{
				// Extensions are appended to the PFFormat the caller passed in, so that list
				// should arrive empty or entries repeat. JPG adds two spellings, so checking all
				// four boxes yields five entries.
				tempSettings.PFFormat.Add(".png");
			}
			if (jPGToolStripMenuItem.Checked == true)
			{
				tempSettings.PFFormat.Add(".jpg");
				tempSettings.PFFormat.Add(".jpeg");
			}
			if (bMPToolStripMenuItem.Checked == true)
			{
				tempSettings.PFFormat.Add(".bmp");
			}
			if (gIFToolStripMenuItem.Checked == true)
			{
				tempSettings.PFFormat.Add(".gif");
			}

			// 检查图片体积下限设置
			if (toolStripTextBox1.Text == "在此输入（以KB为单位）")
			{
				// The placeholder becomes "0" both in the control and in PFKB, so the size filter
				// is switched off and a warning is recorded.
				toolStripTextBox1.Text = "0";   // 不启用本功能
				W = W + "\r\n由于图片体积下限设置中存在非法字符,软件已忽略该项设置;";
			}
			try
			{
				// Unlike the thread count, a bad size value falls back to 0 silently, with no line
				// added to the warning text.
				tempSettings.PFKB = int.Parse(toolStripTextBox1.Text);
			}
			catch
			{
				if (UseProgramDefault == true)
				{
					tempSettings.PFKB = 0;   // 不启用本功能
				}
				else
				{
					MessageBox.Show("体积下限的设置中存在非数字字符.",
					                "错误",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Asterisk);
					return 0;
				}
			}

			// 检查过滤包含关键词
			if (toolStripTextBox12.Text == "必含字符")
			{
				// Placeholder text is cleared so it cannot be split into keywords such as the
				// prompt itself.
				toolStripTextBox12.Text = "";   // 不启用本功能
			}
			try
			{
				// Commas, semicolons and spaces all separate keywords and empty pieces are
				// dropped. For example, "cat; dog,,bird" gives cat, dog and bird, and an empty box
				// gives an empty list.
				tempSettings.PFKeyInclude = new List<String>
					(toolStripTextBox12.Text.Split(new Char[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries));
			}
			catch
			{
				if (UseProgramDefault == true)
				{
					tempSettings.PFKeyInclude = new List<String>();   // 不启用本功能
				}
				else
				{
					MessageBox.Show("图片过滤\\必含关键字中存在非法字符.",
					                "错误",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Asterisk);
					return 0;
				}
			}

			// 检查过滤不包含关键词
			if (toolStripTextBox13.Text == "必不含字符")
			{
				toolStripTextBox13.Text = "";   // 不启用本功能
			}
			try
			{
				tempSettings.PFKeyExclude = new List<String>
					(toolStripTextBox13.Text.Split(new Char[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries));
			}
			catch
			{
				if (UseProgramDefault == true)
				{
					tempSettings.PFKeyExclude = new List<String>();   // 不启用本功能
				}
				else
				{
					MessageBox.Show("图片过滤\\必不含关键字中存在非法字符.",
					                "错误",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Asterisk);
					return 0;
				}
			}
			
			// 检查过滤仅本站设置
			tempSettings.PFSelfOnly = 仅本站图片ToolStripMenuItem.Checked;

			// 检查开启深度分析
			tempSettings.DFEnabled = 开启深度分析ToolStripMenuItem.Checked;

			// 检查深度分析深度设置
			if (toolStripTextBox3.Text == "在此处输入级数")
			{
				// A level count of 0 is the value the code treats as no depth analysis; the
				// warning is added only when the placeholder was still showing.
				toolStripTextBox3.Text = "0";   // 级数为0即不启用本功能
				W = W + "\r\n由于深度分析级数未设定,软件已忽略了该项设置;";
			}
			try
			{
				tempSettings.DFMaximum = int.Parse(toolStripTextBox3.Text);
			}
			catch
			{
				if (UseProgramDefault == true)
				{
					tempSettings.DFMaximum = 0;   // 级数为0即不启用本功能
				}
				else
				{
					MessageBox.Show("深度分析级数上限的设置中存在非数字字符.",
					                "错误",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Asterisk);
					return 0;
				}
			}

			// 检查深度分析包含关键字
			if (toolStripTextBox4.Text == "必含字符")
			{
				toolStripTextBox4.Text = "";   // 不启用本功能
			}
			try
			{
				tempSettings.DFKeyInclude = new List<String>
					(toolStripTextBox4.Text.Split(new Char[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries));
			}
			catch
			{
				if (UseProgramDefault == true)
				{
					tempSettings.DFKeyInclude = new List<String>();   // 不启用本功能
				}
				else
				{
					MessageBox.Show("深度分析过滤\\必含关键字中存在非法字符.",
					                "错误",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Asterisk);
					return 0;
				}
			}

			// 检查深度分析不包含关键字
			if (toolStripTextBox9.Text == "必不含字符")
			{
				toolStripTextBox9.Text = "";   // 不启用本功能
			}
			try
			{
				tempSettings.DFKeyExclude = new List<String>
					(toolStripTextBox9.Text.Split(new Char[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries));
			}
			catch
			{
				if (UseProgramDefault == true)
				{
					tempSettings.DFKeyExclude = new List<String>();   // 不启用本功能
				}
				else
				{
					MessageBox.Show("深度分析过滤\\必不含关键字中存在非法字符.",
					                "错误",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Asterisk);
					return 0;
				}
			}

			// 检查深度分析分析终点关键字
			if (toolStripTextBox11.Text == "含此词的为分析终点")
			{
				toolStripTextBox11.Text = "";   // 不启用本功能
			}
			try
			{
				tempSettings.DFKeyGoal = new List<String>
					(toolStripTextBox11.Text.Split(new Char[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries));
			}
			catch
			{
				if (UseProgramDefault == true)
				{
					tempSettings.DFKeyGoal = new List<String>();   // 不启用本功能
				}
				else
				{
					MessageBox.Show("深度分析过滤\\分析终点关键字中存在非法字符.",
					                "错误",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Asterisk);
					return 0;
				}
			}

			// 检查深度分析仅本站设置
			tempSettings.DFSelfOnly = 仅本站网页ToolStripMenuItem.Checked;

			// 检查智能网页分析优先添加下一页
			tempSettings.DFSmartNextPage = 优先添加下一页标签ToolStripMenuItem.Checked;

			// 检查智能自动裁切范围
			if (上部或左部ToolStripMenuItem.Checked == true)
			{
				// The three checks run in order and the last checked item wins, so 居中 overrides
				// the others. If none is checked, AutoCutRegion keeps whatever value tempSettings
				// already had.
				tempSettings.AutoCutRegion = 1;
			}
			if (下部或右部ToolStripMenuItem.Checked == true)
			{
				tempSettings.AutoCutRegion = 2;
			}
			if (居中ToolStripMenuItem.Checked == true)
			{
				tempSettings.AutoCutRegion = 0;
			}

			// 检查智能自动裁切目标尺寸
			if (toolStripTextBox16.Text == "目标尺寸(宽)")
			{
				// Width and height are parsed separately, and Effect crops only when both end up
				// above 0.
				toolStripTextBox16.Text = "0";   // 不启用
			}
			try
			{
				tempSettings.AutoCutWidth = int.Parse(toolStripTextBox16.Text);
			}
			catch
			{
				if (UseProgramDefault == true)
				{
					tempSettings.AutoCutWidth = 0;   // 不启用
				}
				else
				{
					MessageBox.Show("智能自动裁切\\宽 存在非法字符.",
					                "错误",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Asterisk);
					return 0;
				}
			}
			if (toolStripTextBox17.Text == "目标尺寸(高)")
			{
				toolStripTextBox17.Text = "0";   // 不启用
			}
			try
			{
				tempSettings.AutoCutHeight = int.Parse(toolStripTextBox17.Text);
			}
			catch
			{
				if (UseProgramDefault == true)
				{
					tempSettings.AutoCutHeight = 0;   // 不启用
				}
				else
				{
					MessageBox.Show("智能自动裁切\\高 存在非法字符.",
					                "错误",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Asterisk);
					return 0;
				}
			}

			// 检查父<HTML/>的<title/>必含关键词
			if (toolStripTextBox2.Text == "父HTML\\title必含关键字")
			{
				toolStripTextBox2.Text = "";   // 不启用
			}
			try
			{
				tempSettings.DFInfoTitle = new List<String>
					(toolStripTextBox2.Text.Split(new Char[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries));
			}
			catch
			{
				if (UseProgramDefault == true)
				{
					tempSettings.DFInfoTitle = new List<String>();   // 不启用本功能
				}
				else
				{
					MessageBox.Show("父HTML\\Title必含关键字中存在非法字符.",
					                "错误",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Asterisk);
					return 0;
				}
			}

			// 检查目标标签<img/>的title必含关键词
			if (toolStripTextBox10.Text == "img\\title必含关键字")
			{
				toolStripTextBox10.Text = "";   // 不启用本功能
			}
			try
			{
				tempSettings.PFInfoTitle = new List<String>
					(toolStripTextBox10.Text.Split(new Char[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries));
			}
			catch
			{
				if (UseProgramDefault == true)
				{
					tempSettings.PFInfoTitle = new List<String>();   // 不启用本功能
				}
				else
				{
					MessageBox.Show("img\\title必含关键字中存在非法字符.",
					                "错误",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Asterisk);
					return 0;
				}
			}

			// 检查目标标签<img/>的alt必含关键词
			if (toolStripTextBox14.Text == "img\\alt必含关键字")
			{
				toolStripTextBox14.Text = "";   // 不启用本功能
			}
			try
			{
				tempSettings.PFInfoAlt = new List<String>
					(toolStripTextBox14.Text.Split(new Char[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries));
			}
			catch
			{
				if (UseProgramDefault == true)
				{
					tempSettings.PFInfoAlt = new List<String>();   // 不启用本功能
				}
				else
				{
					MessageBox.Show("img\\alt必含关键字中存在非法字符.",
					                "错误",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Asterisk);
					return 0;
				}
			}

			// 检查目标标签<img/>的width必须不小于该值
			if (toolStripTextBox23.Text == "img\\width最小值")
			{
				toolStripTextBox23.Text = "0";   // 不启用本功能
			}
			try
			{
				tempSettings.PFInfoWidthMini = int.Parse(toolStripTextBox23.Text);
			}
			catch
			{
				if (UseProgramDefault == true)
				{
					tempSettings.PFInfoWidthMini = 0;   // 不启用本功能
				}
				else
				{
					MessageBox.Show("img\\width最小值中存在非法字符.",
					                "错误",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Asterisk);
					return 0;
				}
			}

			// 检查目标标签<img/>的height必须不小于该值
			if (toolStripTextBox24.Text == "img\\height最小值")
			{
				toolStripTextBox24.Text = "0";   // 不启用本功能
			}
			try
			{
				tempSettings.PFInfoHeightMini = int.Parse(toolStripTextBox24.Text);
			}
			catch
			{
				if (UseProgramDefault == true)
				{
					tempSettings.PFInfoHeightMini = 0;   // 不启用本功能
				}
				else
				{
					MessageBox.Show("img\\height最小值中存在非法字符.",
					                "错误",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Asterisk);
					return 0;
				}
			}

			// 检查目标标签<img/>的border逻辑值
			if (toolStripTextBox25.Text == "img\\border逻辑值(用0或1表示)")
			{
				toolStripTextBox25.Text = "0";   // 不启用本功能
			}
			try
			{
				// The text is parsed as any integer; values other than 0 or 1 are stored
				// unchanged.
				tempSettings.PFInfoBorder = int.Parse(toolStripTextBox25.Text);
			}
			catch
			{
				if (UseProgramDefault == true)
				{
					tempSettings.PFInfoBorder = 0;   // 不启用本功能
				}
				else
				{
					MessageBox.Show("img\\border逻辑值中存在非法字符.",
					                "错误",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Asterisk);
					return 0;
				}
			}

			// 检查自定义图片标签名称
			if (toolStripTextBox27.Text == "标签名")
			{
				toolStripTextBox27.Text = "";   // 不启用本功能
			}
			// The tag name is stored as typed, with no splitting; an empty string is the off value
			// used here.
			tempSettings.PFTagCustom = toolStripTextBox27.Text;   // 目标图片标签名

			// 检查自定义图片标签需要必含的关键字
			if (toolStripTextBox28.Text == "该标签必含关键字")
			{
				toolStripTextBox28.Text = "";   // 不启用本功能
			}
			try
			{
				tempSettings.PFInfoCustom = new List<String>
					(toolStripTextBox28.Text.Split(new Char[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries));
			}
			catch
			{
				if (UseProgramDefault == true)
				{
					tempSettings.PFInfoCustom = new List<String>();   // 不启用本功能
				}
				else
				{
					MessageBox.Show("自定义img标签必含关键字中存在非法字符.",
					                "错误",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Asterisk);
					return 0;
				}
			}

			// 检查自定义超链接名称
			if (toolStripTextBox29.Text == "标签名")
			{
				toolStripTextBox29.Text = "";   // 不启用本功能
			}
			tempSettings.DFTagCustom = toolStripTextBox29.Text;   // 目标链接标签名

			// 检查自定义超链接需要必含的关键字
			if (toolStripTextBox30.Text == "该标签必含关键字")
			{
				toolStripTextBox30.Text = "";   // 不启用本功能
			}
			try
			{
				tempSettings.DFInfoCustom = new List<String>
					(toolStripTextBox30.Text.Split(new Char[] { ',', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries));
			}
			catch
			{
				if (UseProgramDefault == true)
				{
					tempSettings.DFInfoCustom = new List<String>();   // 不启用本功能
				}
				else
				{
					MessageBox.Show("自定义href标签必含关键字中存在非法字符.",
					                "错误",
					                MessageBoxButtons.OK,
					                MessageBoxIcon.Asterisk);
					return 0;
				}
			}
			
			// This line is reached only when no check returned 0, so MessageTotal is set only on
			// success.
			W = W + "\r\n所有设置已通过合法性检查.";
			MessageTotal = "设置合法性检查结果:\r\n" + W.Trim();
			// A return of 1 means tempSettings is fully filled.
			return 1;
		}
		
		// 寻找设置,并载入第一个默认设置(设置名必须是"Default(默认)")
		// 如果要载入其它设置只需点击相应的设置文件即可
		// 各个设置文件保存在程序所在文件夹之中的XML文件
		// 该函数同时会在站点加载菜单列出所有热站
		public void SearchSettings()
		{
			//	载入前首先清空热站下拉菜单
			载入快捷方式ToolStripMenuItem.DropDownItems.Clear();
			// Both menus are cleared before rescanning, but ListHosts is not cleared here, so each
			// call appends another entry for every host in every preset.
			原生支持的站点ToolStripMenuItem.DropDownItems.Clear();
			
			// Presets are read first from the program folder and then from its Settings subfolder.
			// A file that GetSettings cannot read, or that fails anywhere in the block, is skipped
			// without any message.
			DirectoryInfo D_current = new DirectoryInfo(Application.StartupPath);
			Settings TmpSS;
			ToolStripMenuItem TSMItemPreset;
			iShow_V2.HostEntry HE;
			ToolStripMenuItem TSMItemSite;
			// 搜寻程序所在的文件夹
			foreach (FileInfo XMLs in D_current.GetFiles())
			{
				if (XMLs.Extension.ToLower() == ".xml")
				{
					try
					{
						// 获取设置
						TmpSS = GetSettings(XMLs.FullName);
						
						// 加入热站菜单
						TSMItemPreset = new ToolStripMenuItem();
						TSMItemPreset.Size = new Size(200, 24);
						// The tooltip holds the XML path, which ImportSettings reads back when
						// this item is clicked.
						TSMItemPreset.Click += new EventHandler(ImportSettings);
						TSMItemPreset.ToolTipText = XMLs.FullName;
						TSMItemPreset.Text = TmpSS.SetTitle;
						载入快捷方式ToolStripMenuItem.DropDownItems.Add(TSMItemPreset);
						
						// 如果设置名是"Default(默认)"
						if (TmpSS.SetTitle == "Default(默认)")
						{
							// When several files carry the default title, each one is displayed
							// and opened in turn, so the last one found stays on screen.
							Settings_ = TmpSS;
							DisplaySettings(TmpSS);   // 加载设置
							DefaultLoaded = true;     // 表明已载入默认设置
							Home(TmpSS);			  // 打开网页
						}
						
						// Each host string is tied to the path of the preset it came from, so a
						// host can later be mapped back to its settings file.
						if (TmpSS.ADV_siteHostCollection.Count > 0)
						{
							// 加载网址字符串列表
							foreach (String H in TmpSS.ADV_siteHostCollection)
							{
								HE = new iShow_V2.HostEntry();   // 创建网址字符单元实例
								HE.HostUrl = H;         // 分配网址字符
								HE.SettingsPath = XMLs.FullName;   // 确立网址字符单元与设置的关联
								ListHosts.Add(HE);				   // 将网址字符单元加入列表
							}
						}
						
						// 加载热站网址列表
						foreach (SiteEntry SE in TmpSS.ADV_sitePageCollection)
						{
							// 加入热站菜单
							TSMItemSite = new ToolStripMenuItem();
							TSMItemSite.Size = new Size(200, 24);
							// Site items show the page title and keep the page URL in the tooltip
							// for SearchForPicsReso.
							TSMItemSite.Click += new EventHandler(SearchForPicsReso);
							TSMItemSite.ToolTipText = SE.PageUrl;
							TSMItemSite.Text = SE.PageTitle;
							原生支持的站点ToolStripMenuItem.DropDownItems.Add(TSMItemSite);
						}
					}
					catch
					{
					}
				}
			}
			
			// 如果存在 A\B\Settings vs A\B.exe, 则打开子文件夹\设置.
			if (Directory.Exists(Application.StartupPath + "\\Settings") == true)
			{
				// The subfolder repeats the same steps as the program folder, so presets from both
				// places end up in the same menus.
				foreach (FileInfo XMLs in new DirectoryInfo(Application.StartupPath + "\\Settings").GetFiles())
				{
					if (XMLs.Extension.ToLower() == ".xml")
					{
						try
						{
							// 获取设置
							TmpSS = GetSettings(XMLs.FullName);
							
							// 加入热站菜单
							TSMItemPreset = new ToolStripMenuItem();
							TSMItemPreset.Size = new Size(200, 24);
							TSMItemPreset.Click += new EventHandler(ImportSettings);
							TSMItemPreset.ToolTipText = XMLs.FullName;
							TSMItemPreset.Text = TmpSS.SetTitle;
							载入快捷方式ToolStripMenuItem.DropDownItems.Add(TSMItemPreset);
							
							// 如果设置名是"Default(默认)"
							if (TmpSS.SetTitle == "Default(默认)")
							{
								DisplaySettings(TmpSS);   // 加载设置
								DefaultLoaded = true;     // 表明已载入默认设置
								Home(TmpSS);			  // 打开网页
							}
							
							if (TmpSS.ADV_siteHostCollection.Count > 0)
							{
								// 加载网址字符串列表
								foreach (String H in TmpSS.ADV_siteHostCollection)
								{
									HE = new iShow_V2.HostEntry();   // 创建网址字符单元实例
									HE.HostUrl = H;         // 分配网址字符
									HE.SettingsPath = XMLs.FullName;   // 确立网址字符单元与设置的关联
									ListHosts.Add(HE);				   // 将网址字符单元加入列表
								}
							}
							
							// 加载热站网址列表
							foreach (SiteEntry SE in TmpSS.ADV_sitePageCollection)
							{
								// 加入热站菜单
								TSMItemSite = new ToolStripMenuItem();
								TSMItemSite.Size = new Size(200, 24);
								TSMItemSite.Click += new EventHandler(SearchForPicsReso);
								TSMItemSite.ToolTipText = SE.PageUrl;
								TSMItemSite.Text = SE.PageTitle;
								原生支持的站点ToolStripMenuItem.DropDownItems.Add(TSMItemSite);
							}
						}
						catch
						{
						}
					}
				}
			}

			// 如果热站菜单中没有东西就加入一项提示
			if (载入快捷方式ToolStripMenuItem.DropDownItems.Count == 0)
			{
				// Only the preset menu gets this placeholder item; the site menu can stay empty.
				ToolStripMenuItem TSMItemEmpty = new ToolStripMenuItem();
				TSMItemEmpty.Size = new Size(100, 24);
				TSMItemEmpty.Text = "热站列表为空";
				载入快捷方式ToolStripMenuItem.DropDownItems.Add(TSMItemEmpty);
			}
		}
		
		// 载入XML的快捷方式
		public void ImportSettings(object sender, EventArgs e)
		{
			// The sender must be a menu item built by SearchSettings, because its tooltip is used
			// as the file path. The success box is shown after DisplaySettings returns.
			DisplaySettings(GetSettings(((ToolStripMenuItem) sender).ToolTipText));
			MessageBox.Show("成功加载设置!",
			                "温馨提示",
			                MessageBoxButtons.OK,
			                MessageBoxIcon.Asterisk);
		}
		
		// 将关键字列表转化为工具栏项文本
		public void SetKeywords(ToolStripTextBox tstb, List<String> lst)
		{
			// Keywords are joined with semicolons, which the splitting in SetSettings treats as
			// separators, so a list comes back unchanged. For example, cat and dog become
			// "cat;dog".
			String buffer = "";
			foreach (String S in lst)
			{
				buffer += S + ";";   // 使用分号分隔关键词
			}
			if (buffer.Length > 0)
			{
				// The trailing semicolon is cut off; an empty list leaves the box empty.
				tstb.Text = buffer.Substring(0, buffer.Length - 1);
			}
			else
			{
				tstb.Text = "";
			}
		}
		
		// 分析开始之前要调用
		public void DisableControls()
		{
			// These buttons are turned off for the length of an analysis, and EnableControls turns
			// them back on.
			toolStripButton5.Enabled = false;
			toolStripSplitButton1.Enabled = false;
			toolStripButton10.Enabled = false;
			toolStripButton6.Enabled = false;
			toolStripButton7.Enabled = false;
			toolStripButton8.Enabled = false;
			toolStripButton9.Enabled = false;
			toolStripButton12.Enabled = false;
		}
		
		// 分析完成或终止之后要调用
		public void EnableControls()
		{
			// This list also covers toolStripButton18, which DisableControls does not touch.
			toolStripButton5.Enabled = true;      // 转到
			toolStripSplitButton1.Enabled = true; // 分析历史
			toolStripButton10.Enabled = true;     // 选择目录
			toolStripButton6.Enabled = true;      // 开始重分析
			toolStripButton7.Enabled = true;      // explore -> 存储目录
			toolStripButton8.Enabled = true;      // 秒开图(多线程)
			toolStripButton9.Enabled = true;      // 秒开图(单线程)
			toolStripButton12.Enabled = true;     // 下载
			toolStripButton18.Enabled = true;     // 结束任务
		}
		
		// 智能裁切函数
		public Image Effect(FileInfo ImgSource)
		{
			// Loads the file through Image.FromFile, so an uncropped result still refers to the
			// source file on disk. When a crop is drawn, S itself is disposed, which lets the file
			// go, and only the new bitmap is handed back to the caller.
			Image S = Image.FromFile(ImgSource.FullName);
			// Ownership of the result passes to the caller: it is either the new cropped bitmap
			// or, when cropping is off, the image loaded from the file.
			Image D;
			if ( (Settings_.AutoCutWidth > 0) && (Settings_.AutoCutHeight > 0) )
			{
				// The crop keeps the target's height-to-width ratio. The part of the source that
				// matches this ratio is cut out and scaled to exactly AutoCutWidth by
				// AutoCutHeight.
				double HWRatio = (double) Settings_.AutoCutHeight / Settings_.AutoCutWidth;
				Rectangle DstRegion = new Rectangle(0, 0, Settings_.AutoCutWidth, Settings_.AutoCutHeight);
				String CutRegion = "";
				// Values other than 0, 1 or 2 fall back to a centred crop.
				if (Settings_.AutoCutRegion == 0)
				{
					CutRegion = "中";
				}
				else if (Settings_.AutoCutRegion == 1)
				{
					CutRegion = "上左";
				}
				else if (Settings_.AutoCutRegion == 2)
				{
					CutRegion = "下右";
				}
				else
				{
					CutRegion = "中";
				}
				
				// 初始化新映像
				D = new Bitmap(Settings_.AutoCutWidth, Settings_.AutoCutHeight);
				// Comparing doubles exactly means only an identical ratio skips cropping. For
				// example, a 400x300 source and an 800x600 target both give 0.75, so the whole
				// source is scaled.
				double HWSRatio = (double) S.Height / S.Width;
				if (HWRatio == HWSRatio)
				{
					Graphics.FromImage(D).DrawImage(S, DstRegion, 0, 0, S.Width, S.Height, GraphicsUnit.Pixel);
				}
				else if (HWRatio < HWSRatio)
				{
					// The source is relatively taller, so its full width is kept and its height is
					// cut to width × ratio. For example, a 200x100 target (ratio 0.5) with a
					// 400x400 source takes 400x200 from the top.
					if (CutRegion == "上左")
					{
						Graphics.FromImage(D).DrawImage(S, DstRegion, 0, 0, S.Width, S.Width * (float) HWRatio, GraphicsUnit.Pixel);
					}
					else if (CutRegion == "中")
					{
						// For a centred crop the cut starts at half the spare height. In the
						// 400x400 example that is (400 − 200) / 2 = 100, so rows 100 to 300 are
						// used.
						Graphics.FromImage(D).DrawImage(S, DstRegion, 0, (S.Height - S.Width * (float) HWRatio) / 2.0f, S.Width, S.Width * (float) HWRatio, GraphicsUnit.Pixel);
					}
					else if (CutRegion == "下右")
					{
						// For a bottom crop the cut starts at the spare height, so the last rows
						// of the source are kept.
						Graphics.FromImage(D).DrawImage(S, DstRegion, 0, S.Height - S.Width * (float) HWRatio, S.Width, S.Width * (float) HWRatio, GraphicsUnit.Pixel);
					}
				}
				else if (HWRatio > HWSRatio)
				{
					// The source is relatively wider, so its full height is kept and its width is
					// cut to height ÷ ratio. For example, a 100x200 target (ratio 2) with a
					// 400x400 source takes a 200-wide strip.
					if (CutRegion == "上左")
					{
						Graphics.FromImage(D).DrawImage(S, DstRegion, 0, 0, S.Height / (float) HWRatio, S.Height, GraphicsUnit.Pixel);
					}
					else if (CutRegion == "中")
					{
						// A centred crop starts at half the spare width, here (400 − 200) / 2 =
						// 100.
						Graphics.FromImage(D).DrawImage(S, DstRegion, (S.Width - S.Height / (float) HWRatio) / 2.0f, 0, S.Height / (float) HWRatio, S.Height, GraphicsUnit.Pixel);
					}
					else if (CutRegion == "下右")
					{
						// A right-hand crop starts at the full spare width, so the rightmost
						// columns are kept.
						Graphics.FromImage(D).DrawImage(S, DstRegion, (S.Width - S.Height / (float) HWRatio), 0, S.Height / (float) HWRatio, S.Height, GraphicsUnit.Pixel);
					}
				}
				// The source is disposed only on the crop path, because on the other path it is
				// the returned image.
				S.Dispose();
			}
			else	// 如果没有完整的自动裁切设置,则返回原映像
			{
				D = S;
			}
			return D;
		}
		
		// 智能裁切函数
		public Image Effect(Image S)
		{
			// This overload does the same crop on an image already in memory and never disposes S.
			// When cropping is on, the caller gets a new bitmap and still owns S; when it is off,
			// S itself is returned.
			Image D;
			if ( (Settings_.AutoCutWidth > 0) && (Settings_.AutoCutHeight > 0) )
			{
				double HWRatio = (double) Settings_.AutoCutHeight / Settings_.AutoCutWidth;
				Rectangle DstRegion = new Rectangle(0, 0, Settings_.AutoCutWidth, Settings_.AutoCutHeight);
				String CutRegion = "";
				if (Settings_.AutoCutRegion == 0)
				{
					CutRegion = "中";
				}
				else if (Settings_.AutoCutRegion == 1)
				{
					CutRegion = "上左";
				}
				else if (Settings_.AutoCutRegion == 2)
				{
					CutRegion = "下右";
				}
				else
				{
					CutRegion = "中";
				}
				
				// 初始化新映像
				D = new Bitmap(Settings_.AutoCutWidth, Settings_.AutoCutHeight);
				// The branches below mirror those of the file overload, so the same worked ratios
				// apply.
				double HWSRatio = (double) S.Height / S.Width;
				if (HWRatio == HWSRatio)
				{
					Graphics.FromImage(D).DrawImage(S, DstRegion, 0, 0, S.Width, S.Height, GraphicsUnit.Pixel);
				}
				else if (HWRatio < HWSRatio)
				{
					if (CutRegion == "上左")
					{
						Graphics.FromImage(D).DrawImage(S, DstRegion, 0, 0, S.Width, S.Width * (float) HWRatio, GraphicsUnit.Pixel);
					}
					else if (CutRegion == "中")
					{
						Graphics.FromImage(D).DrawImage(S, DstRegion, 0, (S.Height - S.Width * (float) HWRatio) / 2.0f, S.Width, S.Width * (float) HWRatio, GraphicsUnit.Pixel);
					}
					else if (CutRegion == "下右")
					{
						Graphics.FromImage(D).DrawImage(S, DstRegion, 0, S.Height - S.Width * (float) HWRatio, S.Width, S.Width * (float) HWRatio, GraphicsUnit.Pixel);
					}
				}
				else if (HWRatio > HWSRatio)
				{
					if (CutRegion == "上左")
					{
						Graphics.FromImage(D).DrawImage(S, DstRegion, 0, 0, S.Height / (float) HWRatio, S.Height, GraphicsUnit.Pixel);
					}
					else if (CutRegion == "中")
					{
						Graphics.FromImage(D).DrawImage(S, DstRegion, (S.Width - S.Height / (float) HWRatio) / 2.0f, 0, S.Height / (float) HWRatio, S.Height, GraphicsUnit.Pixel);
					}
					else if (CutRegion == "下右")
					{
						Graphics.FromImage(D).DrawImage(S, DstRegion, (S.Width - S.Height / (float) HWRatio), 0, S.Height / (float)  HWRatio, S.Height, GraphicsUnit.Pixel);
					}
				}
			}
			else	// 如果没有完整的自动裁切设置,则返回原映像
			{
				// When cropping is off, the result is the very same object as the argument, so
				// disposing one also disposes the other.
				D = S;
			}
			return D;
		}
		
		// 过滤不能用于文件名的几个字符 //|:*?<>" 
		public String FileterFileName(String F)
		{
			// Removes the nine characters that Windows rejects in file names, without replacing
			// them. For example, "a:b?.jpg" becomes "ab.jpg". An empty result is possible and is
			// not checked.
			return F.Replace(@"\", "").Replace(@"/", "").Replace("*", "").Replace("<", "").Replace(">", "").Replace(":", "").Replace("?", "").Replace("|", "").Replace("\"", "");
		}
		
		// 软件退出要做一些清理工作
		private void Form1_FormClosed(object sender, FormClosedEventArgs e)
		{
			// 删除PNG\JPG\BMP预览的过程中存放的临时文件
			foreach (String s in DirecToDel)
			{
				// Each folder in DirecToDel is deleted with its contents. A folder that is locked
				// or already gone is skipped silently so the program can still close.
				try
				{
					Directory.Delete(s, true);
				}
				catch
				{
				}
			}
		}
		
		public void ParseCurrentPage()
		{
			try
			{
				// Every page except this one fixed address is summarized. If no document is
				// loaded, the exception is swallowed and MessageTotal keeps its previous text.
				if (webBrowser1.Document.Url.AbsoluteUri != @"http://forum.example/showtopic-8744403.aspx#10594013")
				{
					// The page text, URL and title are wrapped and passed on, and whatever TellMe
					// returns for the page's link and image counts becomes MessageTotal.
					Dot WD = new Dot(new iUrl(webBrowser1.DocumentText, webBrowser1.Document.Url, webBrowser1.DocumentTitle));
					MessageTotal = WD.TellMe(webBrowser1.Document.Links.Count, webBrowser1.Document.Images.Count);
				}
			}
			catch
			{
			}
		}
		
		// 解析当前页超链接和图片,无过滤,原始形式显示
		public void ParseCurrentPageInDetails()
		{
			try
			{
				// The report starts with the title and both counts, then lists every link by its
				// href and every image by its src, with no filtering.
				String PrintBuffer = "当前页标题:" + webBrowser1.DocumentTitle + "\r\nLinks 共 " + webBrowser1.Document.Links.Count + "  Pics 共 " + webBrowser1.Document.Images.Count;
				// 输出当前页所有超链接
				for (int i = 0; i < webBrowser1.Document.Links.Count; i++)
				{
					HtmlElement he = webBrowser1.Document.Links[i];
					PrintBuffer += "\r\nLink " + i.ToString() + " " + he.GetAttribute("href");
					if (he.InnerHtml != null)
					{
						// Line breaks are removed from the inner HTML so each element's markup
						// stays on one report line.
						PrintBuffer += "\r\n Details InnerHTML: " + he.InnerHtml.Replace("\r\n", "");
					}
					if (he.InnerText != null)
					{
						PrintBuffer += "\r\n         InnerText: " + he.InnerText;
					}
				}
				
				// 输出当前页所有图片
				PrintBuffer += "\r\n";
				for (int i = 0; i < webBrowser1.Document.Images.Count; i++)
				{
					HtmlElement he = webBrowser1.Document.Images[i];
					PrintBuffer += "\r\nPic " + i.ToString() + " " + he.GetAttribute("src");
					if (he.InnerHtml != null)
					{
						PrintBuffer += "\r\n Details InnerHTML: " + he.InnerHtml.Replace("\r\n", "");
					}
					if (he.InnerText != null)
					{
						PrintBuffer += "\r\n         InnerText: " + he.InnerText;
					}
				}
				// MessageTotal is set only after the whole report is built; an exception partway
				// through leaves the old text in place.
				MessageTotal = PrintBuffer;
			}
			catch
			{
			}
		}
	}
}
