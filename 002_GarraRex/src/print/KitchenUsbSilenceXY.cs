/*
 * Builds kitchen slips and sends them to a USB receipt printer chosen by name. One constructor
 * takes a list of ordered items, header texts, delivery texts, footer texts and a slip type. The
 * other constructor sets up a table-change slip as type 6. The copy count and the
 * one-item-per-slip setting come from the registry, and types 3, 4 and 5 then override them.
 * StartPrint opens the printer, picks one of five layouts by paper width, the per-item flag and
 * the type, and closes the printer once the layout returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace GarraRex.print
{
	/// <summary>
	/// The printer name, the item list and every text whose Length is read must be non-null, or a
	/// NullReferenceException is thrown. These texts are the item name parts, operator, delivery
	/// fields, paihao and remarks. An empty string is how each optional line is switched off.
	/// </summary>
	class KitchenUsbSilenceXY : PrintFunction
	{
		/// <summary>
		/// Besides naming the device for Open, this name picks the layout width: any name
		/// containing "80" selects the 80 mm layouts, and every other name selects the 58 mm ones.
		/// </summary>
		public string usbprintername = "";
		private int type;
		/// <summary>
		/// Filled item by item from the caller's list, so adding or removing items in the caller's
		/// list after construction does not change what prints. It stays empty for table-change
		/// slips.
		/// </summary>
		private System.Collections.Generic.List<GlobalVar.ChooseItem> wantprintList = new System.Collections.Generic.List<GlobalVar.ChooseItem>();
		private string seatname = "";

		private string wmusername = "";
		private string wmphone = "";
		private string wmaddress = "";
		private string wmtime = "";

		private string paihao = "";

		private string operatorname = "";
		private string kitchentime = "";

		/// <summary>
		/// Copies printed per StartPrint call; each copy is its own StartPrint/EndPrint run on the
		/// printer.
		/// </summary>
		private int printpapers = 1; //打印份数
		/// <summary>
		/// When true, StartPrint uses the per-item layouts, which cut one slip per item instead of
		/// listing all items on one slip.
		/// </summary>
		private bool kitchenprintbyone = false; //后厨是否一菜一单打印
		private int paperwidth = 58; //纸张大小 58或80
		private string exchangeseatname = "";
		private string remarksString = "";

		public KitchenUsbSilenceXY(string usbprintername, System.Collections.Generic.List<GlobalVar.ChooseItem> wantprintList, string seatname, int type,
			string wmusername, string wmphone, string wmaddress, string wmtime, string paihao, string operatorname, string kitchentime , string remarks)
		{

			this.usbprintername = usbprintername;
			// Contains matches anywhere in the name, so "POS80" and "K80-2" both switch to the 80
			// mm layouts.
			if(usbprintername.Contains("80")) {
				paperwidth = 80;
			}

			foreach(var oneitem in wantprintList) {
				this.wantprintList.Add(oneitem);
			}
			this.seatname = seatname;
			this.type = type; //3退品单 4传菜单 5划菜单


			this.wmusername = wmusername;
			this.wmphone = wmphone;
			this.wmaddress = wmaddress;
			this.wmtime = wmtime;

			this.paihao = paihao;

			this.operatorname = operatorname;
			this.kitchentime = kitchentime;

			this.remarksString = remarks;

			// The registry is read only in this constructor, so a table-change object always keeps
			// one copy and the combined layout.
			printpapers = util.RegistryWork.getint("kitchen_print_fenshu", 1);
			kitchenprintbyone = util.RegistryWork.getbool("openkichenonefoodonepaper", false);
			// The forced values below mean only types other than 3, 4 and 5 can print several
			// copies. For example, a registry value of 3 copies with type 4 still gives
			// printpapers 1 and a single slip.
			if(3 == type) {
				printpapers = 1;
			}

			// Types 4 and 5 also ignore the per-item setting and always list all items on one
			// slip; type 3 still follows it.
			if(4 == type) {
				printpapers = 1;
				kitchenprintbyone = false;
			}

			if(5 == type) {
				printpapers = 1;
				kitchenprintbyone = false;
			}

		}

		//换台单
		public KitchenUsbSilenceXY(string usbprintername, string seatname, string exchangeseatname, string operatorname, string kitchentime)
		{

			// Same width rule as the main constructor. wantprintList stays empty,
			// kitchenprintbyone stays false and printpapers stays 1.
			this.usbprintername = usbprintername;
			if(usbprintername.Contains("80")) {
				paperwidth = 80;
			}

			this.seatname = seatname;
			this.exchangeseatname = exchangeseatname;


			this.operatorname = operatorname;
			this.kitchentime = kitchentime;

			// StartPrint tests this value to route to PrintExchangeSeat. Because kitchenprintbyone
			// is false here, that test is always reached for this object.
			this.type = 6; //6换台单

		}

		public override bool StartPrint()
		{
			ReceiptPrinter_USB m_printer = new ReceiptPrinter_USB();


			// If Open fails, nothing is printed and false is returned. On success, Close runs and
			// true is returned after the chosen layout finishes.
			if(m_printer.Open(usbprintername)) {

				// The per-item flag is tested before the type. Type 6 only ever arrives with the
				// flag false, so the type 6 check is needed only in the combined branch.
				if(kitchenprintbyone) {
					if(paperwidth == 80) {
						PrintKitchen_Byone_80(m_printer);
					} else {
						PrintKitchen_Byone(m_printer);
					}
				} else {
					if(paperwidth == 80) {
						if(6 == type) {
							PrintExchangeSeat(m_printer, true);
						} else {
							PrintKitchen_80(m_printer);
						}
					} else {
						if(6 == type) {
							PrintExchangeSeat(m_printer, false);
						} else {
							PrintKitchen(m_printer);
						}
					}

				}

				m_printer.Close();
				return true;
			} else {
				return false;
			}

		}



		//打印换台单
		private void PrintExchangeSeat(ReceiptPrinter_USB m_printer, bool is80)
		{

			// A single slip with no copies loop; this path ignores printpapers.
			m_printer.StartPrint();

			//打印抬头

			m_printer.SetAlignMode(eTextAlignMode.Left);
			string menstring = "==========换台单\n";
			m_printer.PrintText(menstring);

			// The 80 mm form enlarges the table line with size 2 and the 58 mm form uses the
			// taller font. SetFontSize(1) afterwards returns to normal text for the rest of the
			// slip.
			if(is80) {
				m_printer.SetFontSize(2);
			} else {
				m_printer.SetFontHeihtler(true);
			}

			m_printer.PrintText(this.seatname + " => " + this.exchangeseatname + "\n");//打印桌台名称
			m_printer.SetFontSize(1);

			if(is80) {
				m_printer.PrintText("------------------------------------------------\n");
			} else {
				m_printer.PrintText("--------------------------------\n");
			}


			// The operator line is left out when operatorname is empty. The time line is always
			// printed, even when kitchentime is empty.
			System.Text.StringBuilder bottomstringbuilder = new System.Text.StringBuilder();
			if(this.operatorname.Length > 0) {
				bottomstringbuilder.Append("操作员:" + this.operatorname + "\n");
			}
			bottomstringbuilder.Append("换台时间:" + this.kitchentime + "\n");
			m_printer.PrintText(bottomstringbuilder.ToString());

			// Blank lines feed the paper before Cut. The 58 mm layouts use three, and the 80 mm
			// kitchen layouts use six.
			m_printer.PrintText("\n\n\n");
			m_printer.Cut();

			m_printer.Beep();
			m_printer.EndPrint();
		}



		//打印后厨点菜单
		void PrintKitchen(ReceiptPrinter_USB m_printer)
		{
			// Each copy is a full StartPrint to EndPrint run with its own cut and beep. For
			// example, printpapers 2 gives two slips that differ only in their heading.
			for(int i = 0; i < printpapers; i++) {
				m_printer.StartPrint();

				//打印抬头
				m_printer.SetAlignMode(eTextAlignMode.Left);


				// Types 3, 4 and 5 each have their own heading, and any other type gets the
				// default. On later copies the copy heading replaces it. Since the constructor
				// forces one copy for 3, 4 and 5, this replacement only reaches default order
				// slips.
				string menstring = "后厨点菜单\n";
				if(3 == this.type) {
					menstring = "xxxxxxxxxx后厨退品单\n";
				} else if(4 == this.type) {
					menstring = "----------传菜单\n";
				} else if(5 == this.type) {
					menstring = "++++++++++划菜单\n";
				}
				if(i > 0) {
					menstring = "后厨点菜单(复件)\n";
				}
				m_printer.PrintText(menstring);

				// Type 5 prints the table name and item lines with the taller font instead of size
				// 2.
				if(5 == this.type) {
					m_printer.SetFontHeihtler(true);
				} else {
					m_printer.SetFontSize(2);
				}

				m_printer.PrintText(this.seatname + "\n");//打印桌台名称
				m_printer.SetFontSize(1);

				System.Text.StringBuilder menstringBuilder = new System.Text.StringBuilder();
				menstringBuilder.Append("\n");
				menstringBuilder.Append(PrintUtil.getEndSpaceString("出品名称", 26, false) + "数量\n");
				menstringBuilder.Append("--------------------------------\n");
				m_printer.PrintText(menstringBuilder.ToString());

				// Each item becomes one line built from its name parts. For example, name "Rice",
				// sizemodels "Large", tastes "" and practice "Less oil" give "Rice/Large[Less
				// oil]". A state of -1 then puts the "(退)" prefix in front.
				foreach(var chooseitem in this.wantprintList) {
					string foodname = chooseitem.foodItem.name;
					if(chooseitem.sizemodels.Length > 0) {
						foodname += "/" + chooseitem.sizemodels;
					}
					if(chooseitem.tastes.Length > 0) {
						foodname += "/" + chooseitem.tastes;
					}
					if(chooseitem.practice.Length > 0) {
						foodname += "[" + chooseitem.practice + "]";
					}
					if(-1 == chooseitem.state) {
						foodname = "(退)" + foodname;
					}

					// float ToString prints whole counts without decimals, so 2 prints as "2";
					// fractional counts keep their decimals in the current culture's format.
					float counts = chooseitem.counts;

					System.Text.StringBuilder tempstrbuilder = new System.Text.StringBuilder();

					// The pad width goes with the font chosen below: 26 with the taller type 5
					// font, and 13 with the size-2 font of the other types. The quantity follows
					// directly after the padded name.
					if(5 == this.type) {
						tempstrbuilder.Append(PrintUtil.getEndSpaceString(foodname, 26, false) + counts.ToString() + "\n");
					} else {
						tempstrbuilder.Append(PrintUtil.getEndSpaceString(foodname, 13, true) + counts.ToString() + "\n");
					}

					// The font is set again for every item because a set-meal block switches back
					// to size 1 before the next item.
					if(5 == this.type) {
						m_printer.SetFontHeihtler(true);
					} else {
						m_printer.SetFontSize(2);
					}
					m_printer.PrintText(tempstrbuilder.ToString());

					// A set-meal item adds its contents from getTaochanPrintString at normal size.
					// The 58 mm layouts pass false and the 80 mm layouts pass true.
					if(GlobalVar.TAOCHAN_FTYPE_ID == chooseitem.foodItem.ftypeid) {
						//是套餐 --  打印套餐
						string taochanString = PrintUtil.getTaochanPrintString(chooseitem, false);
						m_printer.SetFontSize(1);
						m_printer.PrintText(taochanString);
					}
				}
				m_printer.SetFontSize(1);
				m_printer.PrintText("--------------------------------\n");

				// The remarks line appears only when remarksString is non-empty. It is printed in
				// the taller font, which is then switched off, followed by its own rule.
				if(this.remarksString.Length > 0) {
					m_printer.SetFontHeihtler(true);
					m_printer.PrintText("备注:" + this.remarksString + "\n");
					m_printer.SetFontHeihtler(false);
					m_printer.PrintText("--------------------------------\n");
				}
				// Records whether a delivery or paihao line was printed. The rule before the
				// footer appears only then, so an empty block never gives two rules in a row.
				bool isprintsplittmp = false;
				//点菜单底部

				m_printer.SetFontSize(2);
				System.Text.StringBuilder bottom1stringbuilder = new System.Text.StringBuilder();
				if(this.wmusername.Length > 0) {
					bottom1stringbuilder.Append("顾客:" + this.wmusername + "\n");
				}
				if(this.wmphone.Length > 0) {
					bottom1stringbuilder.Append("电话:" + this.wmphone + "\n");
				}
				if(this.wmaddress.Length > 0) {
					bottom1stringbuilder.Append("地址:" + this.wmaddress + "\n");
				}
				if(this.wmtime.Length > 0) {
					bottom1stringbuilder.Append("时间:" + this.wmtime + "\n");
				}
				// Each of the four delivery fields is optional; the block prints at size 2 only if
				// at least one is non-empty.
				if(bottom1stringbuilder.Length > 0) {
					m_printer.PrintText(bottom1stringbuilder.ToString());
					isprintsplittmp = true;
				}

				// paihao also prints at size 2 and on its own is enough to require the rule below.
				if(this.paihao.Length > 0) {
					string paihaoString = "牌号：" + this.paihao + "\n";

					m_printer.PrintText(paihaoString);
					isprintsplittmp = true;
				}


				m_printer.SetFontSize(1);

				if(isprintsplittmp)
					m_printer.PrintText("--------------------------------\n");

				System.Text.StringBuilder bottomstringbuilder = new System.Text.StringBuilder();
				if(this.operatorname.Length > 0) {
					bottomstringbuilder.Append("操作员:" + this.operatorname + "\n");

				}
				// Only type 3 labels the time as a return time. All other types, including 4 and
				// 5, use the order-time label with the same kitchentime value.
				if(3 == this.type) {
					bottomstringbuilder.Append("退品时间:" + this.kitchentime + "\n");
				} else {
					bottomstringbuilder.Append("下单时间:" + this.kitchentime + "\n");
				}
				m_printer.PrintText(bottomstringbuilder.ToString());

				m_printer.PrintText("\n\n\n");
				m_printer.Cut();

				m_printer.Beep();
				m_printer.EndPrint();
			}

		}

		//后厨一菜一单打印
		void PrintKitchen_Byone(ReceiptPrinter_USB m_printer)
		{
			// Copies loop outside and items loop inside. Each copy opens one print run, prints and
			// cuts one complete slip per item, then beeps and ends once. For example, 3 items and
			// 2 copies give 6 cut slips and 2 beeps. An empty list still runs StartPrint, Beep and
			// EndPrint but prints no slip.
			for(int i = 0; i < printpapers; i++) {
				m_printer.StartPrint();
				for(int j = 0; j < this.wantprintList.Count; j++) {
					GlobalVar.ChooseItem chooseitem = this.wantprintList[j];

					//打印抬头
					m_printer.SetAlignMode(eTextAlignMode.Left);


					// The heading, table name, column header, remarks, delivery block and footer
					// repeat on every item slip, so each cut slip stands alone.
					string menstring = "后厨点菜单\n";
					if(3 == this.type) {
						menstring = "xxxxxxxxxx后厨退品单\n";
					} else if(4 == this.type) {
						menstring = "----------传菜单\n";
					} else if(5 == this.type) {
						menstring = "++++++++++划菜单\n";
					}
					if(i > 0) {
						menstring = "后厨点菜单(复件)\n";
					}
					m_printer.PrintText(menstring);

					if(5 == this.type) {
						m_printer.SetFontHeihtler(true);
					} else {
						m_printer.SetFontSize(2);
					}

					m_printer.PrintText(this.seatname + "\n");//打印桌台名称
					m_printer.SetFontSize(1);

					System.Text.StringBuilder menstringBuilder = new System.Text.StringBuilder();
					menstringBuilder.Append("\n");
					menstringBuilder.Append(PrintUtil.getEndSpaceString("出品名称", 26, false) + "数量\n");
					menstringBuilder.Append("--------------------------------\n");
					m_printer.PrintText(menstringBuilder.ToString());

					string foodname = chooseitem.foodItem.name;
					if(chooseitem.sizemodels.Length > 0) {
						foodname += "/" + chooseitem.sizemodels;
					}
					if(chooseitem.tastes.Length > 0) {
						foodname += "/" + chooseitem.tastes;
					}
					if(chooseitem.practice.Length > 0) {
						foodname += "[" + chooseitem.practice + "]";
					}
					if(-1 == chooseitem.state) {
						foodname = "(退)" + foodname;
					}

					float counts = chooseitem.counts;

					System.Text.StringBuilder tempstrbuilder = new System.Text.StringBuilder();

					if(5 == this.type) {
						tempstrbuilder.Append(PrintUtil.getEndSpaceString(foodname, 26, false) + counts.ToString() + "\n");
					} else {
						tempstrbuilder.Append(PrintUtil.getEndSpaceString(foodname, 13, true) + counts.ToString() + "\n");
					}

					if(5 == this.type) {
						m_printer.SetFontHeihtler(true);
					} else {
						m_printer.SetFontSize(2);
					}
					m_printer.PrintText(tempstrbuilder.ToString());

					if(GlobalVar.TAOCHAN_FTYPE_ID == chooseitem.foodItem.ftypeid) {
						//是套餐 --  打印套餐
						string taochanString = PrintUtil.getTaochanPrintString(chooseitem, false);
						m_printer.SetFontSize(1);
						m_printer.PrintText(taochanString);
					}

					//点菜单底部
					m_printer.SetFontSize(1);
					// This rule closes the single-item block. The remarks, delivery and footer
					// steps below match PrintKitchen, so a change there belongs in both places.
					m_printer.PrintText("--------------------------------\n");

					if(this.remarksString.Length > 0) {
						m_printer.SetFontHeihtler(true);
						m_printer.PrintText("备注:" + this.remarksString + "\n");
						m_printer.SetFontHeihtler(false);
						m_printer.PrintText("--------------------------------\n");
					}
					bool isprintsplittmp = false;

					m_printer.SetFontSize(2);
					System.Text.StringBuilder bottom1stringbuilder = new System.Text.StringBuilder();
					if(this.wmusername.Length > 0) {
						bottom1stringbuilder.Append("顾客:" + this.wmusername + "\n");
					}
					if(this.wmphone.Length > 0) {
						bottom1stringbuilder.Append("电话:" + this.wmphone + "\n");
					}
					if(this.wmaddress.Length > 0) {
						bottom1stringbuilder.Append("地址:" + this.wmaddress + "\n");
					}
					if(this.wmtime.Length > 0) {
						bottom1stringbuilder.Append("时间:" + this.wmtime + "\n");
					}
					if(bottom1stringbuilder.Length > 0) {
						m_printer.PrintText(bottom1stringbuilder.ToString());
						isprintsplittmp = true;
					}

					if(this.paihao.Length > 0) {
						string paihaoString = "牌号：" + this.paihao + "\n";

						m_printer.PrintText(paihaoString);
						isprintsplittmp = true;
					}


					m_printer.SetFontSize(1);

					if(isprintsplittmp)
						m_printer.PrintText("--------------------------------\n");

					System.Text.StringBuilder bottomstringbuilder = new System.Text.StringBuilder();
					if(this.operatorname.Length > 0) {
						bottomstringbuilder.Append("操作员:" + this.operatorname + "\n");

					}

					if(3 == this.type) {
						bottomstringbuilder.Append("退品时间:" + this.kitchentime + "\n");
					} else {
						bottomstringbuilder.Append("下单时间:" + this.kitchentime + "\n");
					}

					m_printer.PrintText(bottomstringbuilder.ToString());

					m_printer.PrintText("\n\n\n");
					m_printer.Cut();
				}
				m_printer.Beep();
				m_printer.EndPrint();
			}

		}

		//打印后厨点菜单  80
		void PrintKitchen_80(ReceiptPrinter_USB m_printer)
		{
			// Same flow as PrintKitchen but at 80 mm widths. getEndSpaceString80 pads the column
			// to 40 for type 5 and 20 otherwise, the rules are longer, and six feed lines come
			// before the cut.
			for(int i = 0; i < printpapers; i++) {
				m_printer.StartPrint();

				//打印抬头

				m_printer.SetAlignMode(eTextAlignMode.Left);
				string menstring = "后厨点菜单\n";
				if(3 == this.type) {
					menstring = "xxxxxxxxxx后厨退品单\n";
				} else if(4 == this.type) {
					menstring = "----------传菜单\n";
				} else if(5 == this.type) {
					menstring = "++++++++++划菜单\n";
				}
				if(i > 0) {
					menstring = "后厨点菜单(复件)\n";
				}
				m_printer.PrintText(menstring);


				// Unlike the 58 mm layout, type 5 still prints the table name at size 2 here; only
				// its item lines switch to the taller font.
				m_printer.SetFontSize(2);
				m_printer.PrintText(this.seatname + "\n");//打印桌台名称
				m_printer.SetFontSize(1);

				System.Text.StringBuilder menstringBuilder = new System.Text.StringBuilder();
				menstringBuilder.Append("\n");
				menstringBuilder.Append(PrintUtil.getEndSpaceString80("出品名称", 40, false) + "数量\n");
				menstringBuilder.Append("------------------------------------------------\n");
				m_printer.PrintText(menstringBuilder.ToString());

				foreach(var chooseitem in this.wantprintList) {
					string foodname = chooseitem.foodItem.name;
					if(chooseitem.sizemodels.Length > 0) {
						foodname += "/" + chooseitem.sizemodels;
					}
					if(chooseitem.tastes.Length > 0) {
						foodname += "/" + chooseitem.tastes;
					}
					if(chooseitem.practice.Length > 0) {
						foodname += "[" + chooseitem.practice + "]";
					}
					if(-1 == chooseitem.state) {
						foodname = "(退)" + foodname;
					}

					float counts = chooseitem.counts;

					System.Text.StringBuilder tempstrbuilder = new System.Text.StringBuilder();
					if(5 == this.type) {
						tempstrbuilder.Append(PrintUtil.getEndSpaceString80(foodname, 40, false) + counts.ToString() + "\n");
					} else {
						tempstrbuilder.Append(PrintUtil.getEndSpaceString80(foodname, 20, true) + counts.ToString() + "\n");
					}

					if(5 == this.type) {
						m_printer.SetFontHeihtler(true);
					} else {
						m_printer.SetFontSize(2);
					}
					m_printer.PrintText(tempstrbuilder.ToString());

					if(GlobalVar.TAOCHAN_FTYPE_ID == chooseitem.foodItem.ftypeid) {
						//是套餐 --  打印套餐
						string taochanString = PrintUtil.getTaochanPrintString(chooseitem, true);
						m_printer.SetFontSize(1);
						m_printer.PrintText(taochanString);
					}
				}
				m_printer.SetFontSize(1);
				m_printer.PrintText("------------------------------------------------\n");

				if(this.remarksString.Length > 0) {
					m_printer.SetFontHeihtler(true);
					m_printer.PrintText("备注:" + this.remarksString + "\n");
					m_printer.SetFontHeihtler(false);
					m_printer.PrintText("------------------------------------------------\n");
				}
				bool isprintsplittmp = false;
				//点菜单底部

				m_printer.SetFontSize(2);
				System.Text.StringBuilder bottom1stringbuilder = new System.Text.StringBuilder();
				if(this.wmusername.Length > 0) {
					bottom1stringbuilder.Append("顾客:" + this.wmusername + "\n");
				}
				if(this.wmphone.Length > 0) {
					bottom1stringbuilder.Append("电话:" + this.wmphone + "\n");
				}
				if(this.wmaddress.Length > 0) {
					bottom1stringbuilder.Append("地址:" + this.wmaddress + "\n");
				}
				if(this.wmtime.Length > 0) {
					bottom1stringbuilder.Append("时间:" + this.wmtime + "\n");
				}
				if(bottom1stringbuilder.Length > 0) {
					m_printer.PrintText(bottom1stringbuilder.ToString());
					isprintsplittmp = true;
				}

				if(this.paihao.Length > 0) {
					string paihaoString = "牌号：" + this.paihao + "\n";
					m_printer.PrintText(paihaoString);
					isprintsplittmp = true;
				}


				m_printer.SetFontSize(1);

				if(isprintsplittmp)
					m_printer.PrintText("------------------------------------------------\n");

				System.Text.StringBuilder bottomstringbuilder = new System.Text.StringBuilder();
				if(this.operatorname.Length > 0) {
					bottomstringbuilder.Append("操作员:" + this.operatorname + "\n");

				}
				if(3 == this.type) {
					bottomstringbuilder.Append("退品时间:" + this.kitchentime + "\n");
				} else {
					bottomstringbuilder.Append("下单时间:" + this.kitchentime + "\n");
				}
				m_printer.PrintText(bottomstringbuilder.ToString());

				// Six feed lines here, where the 58 mm kitchen layouts use three.
				m_printer.PrintText("\n\n\n\n\n\n");
				m_printer.Cut();

				m_printer.Beep();
				m_printer.EndPrint();
			}

		}

		//后厨一品一单打印  80
		void PrintKitchen_Byone_80(ReceiptPrinter_USB m_printer)
		{
			// Per-item form of PrintKitchen_80: inside each copy, one cut slip per item, then one
			// beep and one EndPrint per copy.
			for(int i = 0; i < printpapers; i++) {
				m_printer.StartPrint();
				for(int j = 0; j < this.wantprintList.Count; j++) {
					GlobalVar.ChooseItem chooseitem = this.wantprintList[j];

					//打印抬头

					m_printer.SetAlignMode(eTextAlignMode.Left);
					string menstring = "后厨点菜单\n";
					if(3 == this.type) {
						menstring = "xxxxxxxxxx后厨退品单\n";
					} else if(4 == this.type) {
						menstring = "----------传菜单\n";
					} else if(5 == this.type) {
						menstring = "++++++++++划菜单\n";
					}
					if(i > 0) {
						menstring = "后厨点菜单(复件)\n";
					}
					m_printer.PrintText(menstring);


					// As in PrintKitchen_80, the table name stays at size 2 for every type.
					m_printer.SetFontSize(2);
					m_printer.PrintText(this.seatname + "\n");//打印桌台名称
					m_printer.SetFontSize(1);

					System.Text.StringBuilder menstringBuilder = new System.Text.StringBuilder();
					menstringBuilder.Append("\n");
					menstringBuilder.Append(PrintUtil.getEndSpaceString80("出品名称", 40, false) + "数量\n");
					menstringBuilder.Append("------------------------------------------------\n");
					m_printer.PrintText(menstringBuilder.ToString());

					string foodname = chooseitem.foodItem.name;
					if(chooseitem.sizemodels.Length > 0) {
						foodname += "/" + chooseitem.sizemodels;
					}
					if(chooseitem.tastes.Length > 0) {
						foodname += "/" + chooseitem.tastes;
					}
					if(chooseitem.practice.Length > 0) {
						foodname += "[" + chooseitem.practice + "]";
					}
					if(-1 == chooseitem.state) {
						foodname = "(退)" + foodname;
					}

					float counts = chooseitem.counts;

					System.Text.StringBuilder tempstrbuilder = new System.Text.StringBuilder();
					if(5 == this.type) {
						tempstrbuilder.Append(PrintUtil.getEndSpaceString80(foodname, 40, false) + counts.ToString() + "\n");
					} else {
						tempstrbuilder.Append(PrintUtil.getEndSpaceString80(foodname, 20, true) + counts.ToString() + "\n");
					}

					if(5 == this.type) {
						m_printer.SetFontHeihtler(true);
					} else {
						m_printer.SetFontSize(2);
					}
					m_printer.PrintText(tempstrbuilder.ToString());

					if(GlobalVar.TAOCHAN_FTYPE_ID == chooseitem.foodItem.ftypeid) {
						//是套餐 --  打印套餐
						string taochanString = PrintUtil.getTaochanPrintString(chooseitem, true);
						m_printer.SetFontSize(1);
						m_printer.PrintText(taochanString);
					}



					//点菜单底部
					m_printer.SetFontSize(1);
					m_printer.PrintText("------------------------------------------------\n");
					// Remarks repeat on every item slip, because remarksString belongs to the
					// whole order and not to one item.
					if(this.remarksString.Length > 0) {
						m_printer.SetFontHeihtler(true);
						m_printer.PrintText("备注:" + this.remarksString + "\n");
						m_printer.SetFontHeihtler(false);
						m_printer.PrintText("------------------------------------------------\n");
					}
					bool isprintsplittmp = false;
					m_printer.SetFontSize(2);

					System.Text.StringBuilder bottom1stringbuilder = new System.Text.StringBuilder();
					if(this.wmusername.Length > 0) {
						bottom1stringbuilder.Append("顾客:" + this.wmusername + "\n");
					}
					if(this.wmphone.Length > 0) {
						bottom1stringbuilder.Append("电话:" + this.wmphone + "\n");
					}
					if(this.wmaddress.Length > 0) {
						bottom1stringbuilder.Append("地址:" + this.wmaddress + "\n");
					}
					if(this.wmtime.Length > 0) {
						bottom1stringbuilder.Append("时间:" + this.wmtime + "\n");
					}
					if(bottom1stringbuilder.Length > 0) {
						m_printer.PrintText(bottom1stringbuilder.ToString());
						isprintsplittmp = true;
					}

					if(this.paihao.Length > 0) {
						string paihaoString = "牌号：" + this.paihao + "\n";
						m_printer.PrintText(paihaoString);
						isprintsplittmp = true;
					}


					m_printer.SetFontSize(1);

					if(isprintsplittmp)
						m_printer.PrintText("------------------------------------------------\n");

					System.Text.StringBuilder bottomstringbuilder = new System.Text.StringBuilder();
					if(this.operatorname.Length > 0) {
						bottomstringbuilder.Append("操作员:" + this.operatorname + "\n");

					}

					// Same time-label rule as the other layouts: only type 3 gets the return-time
					// label.
					if(3 == this.type) {
						bottomstringbuilder.Append("退品时间:" + this.kitchentime + "\n");
					} else {
						bottomstringbuilder.Append("下单时间:" + this.kitchentime + "\n");
					}

					m_printer.PrintText(bottomstringbuilder.ToString());

					m_printer.PrintText("\n\n\n\n\n\n");
					m_printer.Cut();
				}
				m_printer.Beep();
				m_printer.EndPrint();
			}

		}



	}
}
