/*
 * Lets a user enter an owner's listed property together with one of its rooms, check the database
 * for the same property or room, and insert the new rows. Before inserting, the duplicate checks
 * can find an existing record and switch the form to that record, then reload it through
 * fmEditData_Load; when the record is not in dgv, they set dgv to null so the load skips record
 * navigation. The estate name box works as a live search: typing filters a cached estate DataTable
 * by name or spelled code and shows the matches in dgvEstateName. EstateID is set only when the
 * typed text matches the first match in full. The bolPreess flag is raised while code writes
 * txtEstateName.Text itself, so the search does not rerun, and many handlers mark the data as
 * changed by setting DataIsChange and enabling btnSave.
 */
using System.Data;
using System;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
namespace BrivaTor.Forms
{
	/// <summary>
	/// 业主挂牌房源数据编辑窗口
	/// </summary>
	public partial class fmHZFangYuanEditData : fmBaseForm
	{
		#region 业主挂牌房源数据编辑窗口
		
		#region 类变量
        public string UserID = string.Empty;
		/// <summary>
		/// Set by the caller before the form is shown; nothing in this part reads it.
		/// </summary>
		public string ShowFrom = string.Empty;			// 从哪个窗口显示的

		/// <summary>
		/// The code compares this with the literal values "新增" and "修改". The duplicate checks
		/// overwrite it when the user chooses to load an existing record.
		/// </summary>
		public string OperateType = "";					// 新增、修改、批量修改
		public string OperateType1 = "";				// 页签-全部、预览房源、看中房源、无效房源
		/// <summary>
		/// PropertyID links a room row to its property row. SaveInsert replaces it with a new GUID
		/// only when FY is true; otherwise the room is attached to the PropertyID already held,
		/// which may be one set by CheckSameProperty.
		/// </summary>
		public string PropertyID = string.Empty;
		public string RoomID = string.Empty;			// 房屋挂牌ID、房间ID
		/// <summary>
		/// Cleared whenever the estate search text changes, and set again only when the text
		/// resolves to one estate row; SaveInsert writes it as the property's estate ID.
		/// </summary>
		public string EstateID = string.Empty;			// 小区/楼盘的ID
		
		public string bakEstateID = string.Empty;

		#region 修改与非修改时　是否备份
								
		/// <summary>
		/// Filled by CheckSameProperty and CheckSameRoom from the single matching row, then copied
		/// into PropertyID and RoomID if the user chooses to load that record.
		/// </summary>
		private string ExistPropertyID = string.Empty;
		private string ExistRoomID = string.Empty;
		
		#endregion
		#region 图片文件要处理的代码
		/// <summary>
		/// These six-element arrays run in parallel: index i in each refers to the same picture
		/// slot, so all of them must be read and written with the same index.
		/// </summary>
		private string[] OldIMG = new string[6];	// 从数据库加载出图片，记录图片的路径
		private string[] NewIMG = new string[6];	// 记录修改时又保存到的目标地图片的路径
		private PictureBox[] PictureBoxs = new PictureBox[6];	// 统一管理图片显示控件 
		private CheckBox[] CheckBoxs = new CheckBox[6];	// 统一管理图片显示控件 对应的复选框
		private ComboBox[] ComboBoxs = new ComboBox[6];	// 统一管理图片显示控件 对应的栏目名称下拉列表
		/// <summary>
		/// One flag per picture slot, at the same index as the PictureBox, CheckBox and ComboBox of
		/// that slot.
		/// </summary>
		private bool[] ImageChange = new bool[6];	// 统一管理图片显示控件 对应的复选框  是否修改了图片
		private string[] ImageID = new string[6];	// 统一管理图片显示控件 对应的图片ID

		public string ImageCount = string.Empty;		// 图片数量
		#endregion
		
		#endregion
		
		public fmHZFangYuanEditData()
		{
			InitializeComponent();
		}
		
		#region 自身窗口的处理
		// 检查房源是否重复
		private bool CheckSameProperty()
		{
			// A property counts as a duplicate only when exactly one non-deleted row matches city,
			// district, room number, building number and estate name; with zero or several matches
			// Exist stays false. Blank key fields or a read-only room number skip the query and
			// return false. In edit mode, the property being edited is not treated as its own
			// duplicate. The result is Exist whether or not the user answers Yes, so the caller
			// learns that a duplicate was found even when the form was not switched to it.
			if (txtRoomNo.Text.Trim() == string.Empty
			    || txtAddress.Text.Trim() == string.Empty
			    || txtEstateName.Text.Trim() == string.Empty) 
			{ 
				return false;
			}
			if (txtRoomNo.ReadOnly) 
			{ 
				return false;
			}
			
			string strSQL = "  SELECT TB1.PropertyID FROM 业主挂牌房源表 TB1";
			strSQL = strSQL +" WHERE";
			strSQL = strSQL +"      TB1.CityName = '" + QuoteStr(CurrentSysInfo.CityName) +"'";
			strSQL = strSQL +"  AND TB1.DistrictName = '" + QuoteStr(cmbDistrictName.Text.Trim()) +"'";
			strSQL = strSQL +"  AND TB1.RoomNo = '" + QuoteStr(txtRoomNo.Text.Trim()) +"'";
			strSQL = strSQL +"  AND TB1.Address = '" + QuoteStr(txtAddress.Text.Trim()) +"'";
			strSQL = strSQL +"  AND TB1.EstateName = '" + QuoteStr(txtEstateName.Text.Trim()) +"' AND TB1.FlagDeleted = 0 ";
			strSQL = strSQL +"  AND TB1.FlagDeleted =0 ";
			bool Exist = false;
			DataTable dt = da.GetData(strSQL);
			if( OperateType == "新增"  && dt.Rows.Count == 1)
			{
				ExistPropertyID = dt.Rows[0]["PropertyID"].ToString();
				Exist = true;
			}
			if( OperateType == "修改" && dt.Rows.Count == 1 
			    && dt.Rows[0]["PropertyID"].ToString() != PropertyID)
			{
				ExistPropertyID = dt.Rows[0]["PropertyID"].ToString();
				Exist = true;
			}
			if(Exist && MessageBox.Show("此房源的基本情况已经存在，是否调出其数据进行房间的新增？","保存",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// 20080820 检查 挂牌房源表 是否已经读取到 dgv 中
				bool FindDgv = false;
				// When the found property is already a row of dgv, that row becomes the current
				// row, so the reload can set its previous/next position from it. Otherwise dgv is
				// set to null, so fmEditData_Load does not read a current cell that belongs to
				// another record.
				if(dgv != null)
				{
					for(int iRowIndex = 0;iRowIndex < dgv.Rows.Count;iRowIndex++)
					{
						if(dgv.Rows[iRowIndex].Cells["PropertyID"].Value.ToString().Trim() == ExistPropertyID)
						{
							dgv.Rows[iRowIndex].Selected = true;
							dgv.CurrentCell = dgv[0,iRowIndex];
							FindDgv = true;
							break;
						}
					}
				}
				if(!FindDgv)
				{
					dgv = null;
				}
				// The form stays in insert mode but reuses the existing property. With FY false,
				// SaveInsert adds only a room row under this PropertyID.
				OperateType = "新增";
				FY = false;
				PropertyID = ExistPropertyID;
				fmEditData_Load(null,null);
			}
			return Exist;
		}
		
		/// <summary>
		/// Works like CheckSameProperty but also matches the room name and joins the room table,
		/// requiring both rows to be non-deleted. In edit mode, a match is ignored when it is the
		/// room already being edited. The check runs only while cmbRoomName is not in Simple style.
		/// Answering Yes switches the form to edit the existing room, reloading it with both IDs.
		/// </summary>
		private bool CheckSameRoom()
		{
			if (txtRoomNo.Text.Trim() == string.Empty
			    || txtAddress.Text.Trim() == string.Empty
			    || txtEstateName.Text.Trim() == string.Empty
			    || cmbRoomName.Text.Trim() == string.Empty)
			{ 
				return false;
			}
			// 在新增的时候才检查此房间是否已经存在
			if(cmbRoomName.DropDownStyle == ComboBoxStyle.Simple)
			{
				return false;					
			}
			
			string strSQL = "  SELECT TB2.RoomID,TB1.PropertyID FROM 业主挂牌房源表 TB1 INNER JOIN 业主挂牌单间表 TB2 ON TB1.PropertyID = TB2.PropertyID";
			strSQL = strSQL +" WHERE";
			strSQL = strSQL +"      TB1.CityName = '" + QuoteStr(CurrentSysInfo.CityName) +"'";
			strSQL = strSQL +"  AND TB1.DistrictName = '" + QuoteStr(cmbDistrictName.Text.Trim()) +"'";
			strSQL = strSQL +"  AND TB1.RoomNo = '" + QuoteStr(txtRoomNo.Text.Trim()) +"'";
			strSQL = strSQL +"  AND TB1.Address = '" + QuoteStr(txtAddress.Text.Trim()) +"'";
			strSQL = strSQL +"  AND TB2.RoomName = '" + QuoteStr(cmbRoomName.Text.Trim()) +"'";
			strSQL = strSQL +"  AND TB1.EstateName = '" + QuoteStr(txtEstateName.Text.Trim()) +"' AND TB1.FlagDeleted = 0 ";
			strSQL = strSQL +"  AND TB1.FlagDeleted =0 AND TB2.FlagDeleted =0 ";
			bool Exist = false;
			DataTable dt = da.GetData(strSQL);
			if( OperateType == "新增"  && dt.Rows.Count == 1)
			{
				ExistPropertyID = dt.Rows[0]["PropertyID"].ToString();
				ExistRoomID = dt.Rows[0]["RoomID"].ToString();
				Exist = true;
			}
			if( OperateType == "修改" && dt.Rows.Count == 1 
			    && dt.Rows[0]["RoomID"].ToString() != RoomID)
			{
				ExistPropertyID = dt.Rows[0]["PropertyID"].ToString();
				ExistRoomID = dt.Rows[0]["RoomID"].ToString();
				Exist = true;
			}
			if(Exist && MessageBox.Show("此房间已经存在，是否调出其数据进行修改？","保存",MessageBoxButtons.YesNo,MessageBoxIcon.Question) == DialogResult.Yes)
			{
				// 20080820 检查 挂牌房源表 是否已经读取到 dgv 中
				bool FindDgv = false;
				if(dgv != null)
				{
					for(int iRowIndex = 0;iRowIndex < dgv.Rows.Count;iRowIndex++)
					{
						if(dgv.Rows[iRowIndex].Cells["RoomID"].Value.ToString().Trim() == ExistRoomID)
						{
							dgv.Rows[iRowIndex].Selected = true;
							dgv.CurrentCell = dgv[0,iRowIndex];
							FindDgv = true;
							break;
						}
					}
				}
				if(!FindDgv)
				{
					dgv = null;
				}
				// Both IDs are replaced before the reload, so fmEditData_Load and a later save
				// work on the found room rather than on the one that was being typed.
				OperateType = "修改";
				PropertyID = ExistPropertyID;
				RoomID = ExistRoomID;
				fmEditData_Load(null,null);
			}
			return Exist;
		}
		/// <summary>
		/// 获取拼音
		/// </summary>
		/// <param name="lp"></param>
		/// <returns></returns>
		private string GetSpell(string lp)
		{
			// Builds a spelled code one character at a time. Each digit is replaced by a fixed
			// letter, using the same table as the estate search filter, so codes containing digits
			// can match either way. Any other character is looked up in 拼音字典 and contributes its
			// PYFirst value, or is kept as-is when not found. The lookup issues one query per
			// non-digit character, and an empty input returns an empty string.
			string sp = string.Empty;
			if(lp == string.Empty)
			{
				return sp;
			}
			for(int i = 0;i < lp.Length;i++)
			{
				string tp = lp.Substring(i,1);
				if(IsNumber(tp))
				{
					if(tp == "1")
					{
						tp = "y";
					}
					if(tp == "2")
					{
						tp = "e";
					}
					if(tp == "3")
					{
						tp = "s";
					}
					if(tp == "4")
					{
						tp = "s";
					}
					if(tp == "5")
					{
						tp = "w";
					}
					if(tp == "6")
					{
						tp = "l";
					}
					if(tp == "7")
					{
						tp = "q";
					}
					if(tp == "8")
					{
						tp = "b";
					}
					if(tp == "9")
					{
						tp = "j";
					}
					if(tp == "0")
					{
						tp = "l";
					}
					sp = sp + tp;
				}
				else
				{
					string strSQL = "SELECT";
					strSQL = strSQL + "        PYFirst";
					strSQL = strSQL + "   FROM 拼音字典";	
					strSQL = strSQL + "  WHERE Word = '" + QuoteStr(tp) + "'";					
					DataTable dt = da.GetData(strSQL);
					if(dt.Rows.Count > 0)
					{
						sp = sp + dt.Rows[0][0].ToString();
					}
					else
					{
						if(tp.ToCharArray().Length == 1)
						{
							sp = sp + tp;
						}
					}
				}
			}
			return sp;
		}
		
		/// <summary>
		/// Returns the Address of the first non-deleted estate row with this ID, or an empty string
		/// when none exists. SaveInsert stores the result as the property's estate address.
		/// </summary>
		private string getEstateAddress(string strEstateID)
		{
			string strSQL = "SELECT";
			strSQL = strSQL + "        Address";
			strSQL = strSQL + "   FROM 楼盘字典";	
			strSQL = strSQL + "  WHERE EstateID = '" + QuoteStr(strEstateID) + "' AND FlagDeleted = 0";
			DataTable dt = da.GetData(strSQL);
			if(dt.Rows.Count > 0)
			{
				return dt.Rows[0][0].ToString();
			}
			return string.Empty;
		}
		
		#region 保存新增记录
		/// <summary>
		/// 保存新增记录
		/// </summary>		
		private void SaveInsert()
		{
			// Runs at most two INSERTs, with the property row first. The room row carries
			// PropertyID, which is either the GUID just generated here or the existing ID left by
			// CheckSameProperty when FY is false. RoomID is always replaced with a new GUID, so
			// after this call the form's IDs point at the rows just written.
			string strSQL = string.Empty;
			
			// 　新增房源的时候，插入一条房源信息		20080316
			if(FY)
			{
				PropertyID = GetGUID();
				strSQL = "INSERT INTO 业主挂牌房源表 (";
				strSQL += "        PropertyID ,";
				strSQL += "        CityName ,";
				strSQL += "        DistrictName ,";
				strSQL += "        AreaName ,";
				strSQL += "        EstateName ,";
				strSQL += "        EstateAddress ,";
				strSQL += "        EstateID ,";
				strSQL += "        PropertyType ,";
				strSQL += "        CompleteYear ,";
				strSQL += "        Address ,";
				strSQL += "        RoomNo ,";
				strSQL += "        Floor ,";
				strSQL += "        FloorAll ,";
				strSQL += "        CountF ,";
				strSQL += "        CountT ,";
				strSQL += "        CountW ,";
				strSQL += "        CountY ,";
				strSQL += "        Square ,";
				strSQL += "        PropertyDecoration ,";
				strSQL += "        PropertyDirection ,";
				strSQL += "        UserID ,";
				strSQL += "        ModPersonal ,";
				strSQL += "        ModDate ,";
				strSQL += "        RoomNoVisible,NetUpdated,NetShared,";
				strSQL += "        FlagDeleted";
				strSQL += ") VALUES (";
				strSQL = strSQL + "        '" + PropertyID +"' ,";//房源ID
				strSQL = strSQL + "        '" + QuoteStr(CurrentSysInfo.CityName) +"' ,";//城市名称
				strSQL = strSQL + "        '" + QuoteStr(cmbDistrictName.Text.Trim()) + "' ,";//区属
				strSQL = strSQL + "        '" + QuoteStr(GetCmbName(cmbArea.Text))  +"' ,";//区域
				strSQL = strSQL + "        '" + QuoteStr(txtEstateName.Text.Trim())+"' ,";//楼盘
				strSQL = strSQL + "        '" + QuoteStr(getEstateAddress(EstateID)) + "' ,";//楼盘地址
				strSQL = strSQL + "        '" + QuoteStr(EstateID) + "' ,";//楼盘ID
				strSQL = strSQL + "        '" + QuoteStr(cmbPropertyType.Text.Trim())  + "' ,";//物业类型
				strSQL = strSQL + "      '" + QuoteStr(txtCompleteYear.Text.Trim())  + "' ,";//建成年代
				strSQL = strSQL + "      '" + QuoteStr(txtAddress.Text.Trim())  + "' ,";//栋号/座号 30
				strSQL = strSQL + "      '" + QuoteStr(txtRoomNo.Text.Trim()) + "' ,";//房号
				// Floor and total floors are parsed without a leading "0", so these two fields
				// rely on CheckBlank having rejected empty text; empty text would make ToSqlNumber
				// throw.
				strSQL = strSQL + "      " + ToSqlNumber(txtFloor.Text.Trim()) + " ,";	// 楼层		
				strSQL = strSQL + "      " + ToSqlNumber(txtFloorAll.Text.Trim())  +"  ,";	// 总层
				strSQL = strSQL + "        '" + QuoteStr(cmbCountF.Text.Trim()) + "' ,";//厅    		value="客厅"
				strSQL = strSQL + "        '" + QuoteStr(cmbCountT.Text.Trim()) + "' ,";//卫    		value="卫生间"
				strSQL = strSQL + "        '" + QuoteStr(cmbCountW.Text.Trim()) + "' ,";//卧    		value="卧室"
				strSQL = strSQL + "        '" + QuoteStr(cmbCountY.Text.Trim()) + "' ,";//阳台    		value="阳台"
				// The leading "0" lets an empty area parse as 0 ("0" + "" → 0), and does not
				// change the value of a number ("0" + "85.5" → 85.5).
				strSQL = strSQL + "        " + ToSqlNumber("0" + txtSquare.Text.Trim())  + " ,";//面积
				strSQL = strSQL + "        '" + QuoteStr(cmbPropertyDecoration.Text.Trim()) + "' ,";//装修
				strSQL = strSQL + "        '" + QuoteStr(cmbPropertyDirection.Text) + "' ,";//朝向
				strSQL = strSQL + "        '" + QuoteStr(CurrentUserInfo.UserID) + "' ,";//维护人ID  20080318改为维护人的ID
				strSQL = strSQL + "        '" + QuoteStr(CurrentUserInfo.UserName) + "' ,";//维护人员
				strSQL += "        now() ,";//维护日期
				// Values for RoomNoVisible, NetUpdated and NetShared in that column order,
				// followed by FlagDeleted 0 on the next line.
				strSQL += "        false,0,1,";
				strSQL += "        0";
				strSQL += ")";
				
				// 执行插入操作
				da.ExecuteSQL(strSQL);
			}
			// 再插入一条房间记录
			RoomID = GetGUID();
			strSQL = "INSERT INTO 业主挂牌单间表 (";
			strSQL += "        RoomID ,";
			strSQL += "        PropertyID ,";
			strSQL += "        PropertyNo ,";
			strSQL += "        RoomName ,";
			strSQL += "        RoomSquare ,";
			strSQL += "        RentPrice ,";
			strSQL += "        DuWeiFlag ,";
			strSQL += "        CutRoom ,";
			strSQL += "        Balcony ,";
			strSQL += "        RoomFloor ,";
			strSQL += "        RoomAppliances ,";
			strSQL += "        RoomFurniture ,";
			strSQL += "        RoomDirection ,";
			strSQL += "        PropertyBuy ,";
			strSQL += "        CheckInDate ,";
			strSQL += "        CheckOutDate ,CollectRentsStart,CollectRentsEnd,";
			strSQL += "        PropertyOccupy ,RentType,RentUnitPrice,";
			strSQL += "        ";
			strSQL += "        Remark ,";
			strSQL += "        ModPersonal ,";
			strSQL += "        ModDate ,UserID,";
			strSQL += "        ClickCount ,";
			strSQL += "        ImageCount ,";
			strSQL += "        ";
			strSQL += "        UserName1 ,";
			strSQL += "        UserSex1 ,";
			strSQL += "        UserJiYe1 ,";
			strSQL += "        UserTel1 ,";
			strSQL += "        UserID1 ,";
			strSQL += "        UserName2 ,";
			strSQL += "        UserSex2 ,";
			strSQL += "        UserJiYe2 ,";
			strSQL += "        UserTel2 ,";
			strSQL += "        UserID2 ,";
			strSQL += "        UserRemark ,NetUpdated,NetShared,";
			strSQL += "        FlagDeleted";
			strSQL += ") VALUES (";
			strSQL = strSQL + "        '" + RoomID +"' ,";
			strSQL = strSQL + "        '" + PropertyID + "' ,";//房源ID
			// 求出当前公司的所有的编号的最大值，再进一步的操作

			
			strSQL = strSQL + "        '" + GetMaxPropertyNo()  +"' ,";
			strSQL = strSQL + "        '" + QuoteStr(cmbRoomName.Text.Trim()) + "' ,";
			strSQL = strSQL + "        " + ToSqlNumber("0" + txtRoomSquare.Text.Trim())  + " ,";
			strSQL = strSQL + "        " + ToSqlNumber("0" + txtRentPrice.Text.Trim())  + " ,";
			strSQL = strSQL + "        " + (chkDuWeiFlag.Checked?"1":"0")  + " ,";
			strSQL = strSQL + "        " + (chkCutRoom.Checked?"1":"0")  + " ,";
			strSQL = strSQL + "        " + (chkBalcony.Checked?"1":"0")  + " ,";
			strSQL = strSQL + "        '" + QuoteStr(cmbRoomFloor.ItemText.Trim()) + "' ,";
			strSQL = strSQL + "        '" + QuoteStr(cmbdgvRoomAppliances.ItemText.Trim()) + "' ,";
			strSQL = strSQL + "        '" + QuoteStr(cmbdgvRoomFurniture.ItemText.Trim()) + "' ,";
			strSQL = strSQL + "        '" + QuoteStr(cmbRoomDirection.Text) + "' ,";
			strSQL = strSQL + "        '" + QuoteStr(cmbPropertyBuy.Text) + "' ,";
			// Each date column is written only when its picker's Checked box is ticked; an
			// unticked picker stores SQL null rather than its displayed value.
			if(dtCheckInDate.Checked)
			{
				strSQL = strSQL + "        '" + dtCheckInDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "' ,";
			}
			else
			{
				strSQL += "        null ,";
			}
			if(dtCheckOutDate.Checked)
			{
				strSQL = strSQL + "        '" + dtCheckOutDate.Value.ToString("yyyy/MM/dd HH:mm:ss") + "' ,";
			}
			else
			{
				strSQL += "        null ,";
			}
			if(dtCollectRents_S.Checked)
			{
				strSQL = strSQL + "        '" + dtCollectRents_S.Value.ToString("yyyy/MM/dd HH:mm:ss") + "' ,";
			}
			else
			{
				strSQL += "        null ,";
			}
			if(dtCollectRents_E.Checked)
			{
				strSQL = strSQL + "        '" + dtCollectRents_E.Value.ToString("yyyy/MM/dd HH:mm:ss") + "' ,";
			}
			else
			{
				strSQL += "        null ,";
			}
			strSQL = strSQL + "        '" + QuoteStr(cmbPropertyOccupy.Text) + "' ,";
			strSQL = strSQL + "        '" + QuoteStr(cmbType.Text) + "' ,";
			// RentUnitPrice is stored as 1 only when the second entry of cmbMoney is selected; any
			// other choice, including no selection, stores 0.
			if(cmbMoney.SelectedIndex == 1)
			{
				strSQL += "        1 ,";
			}
			else
			{
				strSQL += "        0 ,";
			}
			strSQL = strSQL + "        '" + QuoteStr(txtRemark.Text.Trim()) + "' ,";
			strSQL = strSQL + "        '" + QuoteStr(CurrentUserInfo.UserName) + "' ,";
			strSQL += "         now() ,";
			strSQL = strSQL + "        '" + QuoteStr(CurrentUserInfo.UserID) + "' ,";
			strSQL += "        0 ,";//点击数量
			strSQL += "        0 ,";//图片数量
			strSQL = strSQL + "       '" + QuoteStr(txtUserName1.Text.Trim())+ "' ,";
			strSQL = strSQL + "       '" + QuoteStr(cmbSex1.Text.Trim())+ "' ,";
			strSQL = strSQL + "       '" + QuoteStr(txtUserJiYe1.Text.Trim())+ "' ,";
			strSQL = strSQL + "       '" + QuoteStr(txtUserTel1.Text.Trim())+ "' ,";
			strSQL = strSQL + "       '" + QuoteStr(txtUserID1.Text.Trim()) + "' ,";
			strSQL = strSQL + "       '" + QuoteStr(txtUserName2.Text.Trim())+ "' ,";
			strSQL = strSQL + "       '" + QuoteStr(cmbSex2.Text.Trim())+ "' ,";
			strSQL = strSQL + "       '" + QuoteStr(txtUserJiYe2.Text.Trim())+ "' ,";
			strSQL = strSQL + "       '" + QuoteStr(txtUserTel2.Text.Trim())+ "' ,";
			strSQL = strSQL + "       '" + QuoteStr(txtUserID2.Text.Trim()) + "' ,";
			strSQL = strSQL + "       '" + QuoteStr(txtUserRemark.Text.Trim()) + "' ,";
			// Values for NetUpdated, NetShared and FlagDeleted, in the order of the column list.
			strSQL += "       false,0, 0";
			strSQL += ")";
			// 执行插入操作
			da.ExecuteSQL(strSQL);
		}
		
		/// <summary>
		/// Parses with the invariant culture and writes the decimal back the same way, so the SQL
		/// always receives '.' as the decimal point. Text that is not a number throws
		/// FormatException, which reaches the caller.
		/// </summary>
		private static string ToSqlNumber(string text)
		{
			return decimal.Parse(text, NumberStyles.Number, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// 求出当前公司的所有的编号的最大值
		/// </summary>
		/// <returns></returns>
		private string GetMaxPropertyNo()
		{
	    	// 当前公司的编号  最多取3位  如果没有   则取  “FL”
			string strCompanyNo = CurrentSysInfo.CompanyNo;
			// The SQL cuts the first strCompanyNo.Length characters from each listing number and
			// takes the MAX of the remainder. Only the digits of that remainder are kept; the next
			// number is at least 1000 and is zero-padded to six digits. For example, with "FL" and
			// a maximum of "FL001234", the remainder "001234" becomes 1234 and then 1235, giving
			// "FL001235". With an empty table the value becomes "1", is raised to 999, and gives
			// "FL001000".
			if(strCompanyNo == string.Empty)
			{
				strCompanyNo = "FL";
			}
			string strSQL = "SELECT";
			strSQL = strSQL + "        MAX(mid(PropertyNo , " +  (strCompanyNo.Length + 1).ToString() + "))";
			strSQL = strSQL + "   FROM 业主挂牌单间表";
			DataTable dtMax = da.GetData(strSQL);
			string PropertyNo = string.Empty;
			if(dtMax.Rows.Count > 0)
			{
				PropertyNo = dtMax.Rows[0][0].ToString();
			}
			string strPropertyNo = string.Empty;
			for(int i = 0;i< PropertyNo.Length;i++)
			{
				if(IsNumber(PropertyNo.Substring(i,1)))
				{
					strPropertyNo = strPropertyNo + PropertyNo.Substring(i,1);
				}
			}
			PropertyNo = strPropertyNo;
			if(PropertyNo == string.Empty)
			{
				PropertyNo = "1";
			}
			// Any maximum below 999 is lifted to 999, so generated numbers start at 1000.
			if(Convert.ToInt32(PropertyNo) < 999)
			{
				PropertyNo = "999";
			}
			// Convert.ToInt32 holds every six-digit number, so the sequence runs past 32767.
			PropertyNo = (Convert.ToInt32(PropertyNo) + 1).ToString();
			// Padding with five zeros and keeping the last six characters gives a fixed width:
			// 1235 → "000001235" → "001235".
			PropertyNo = "00000" + PropertyNo;
			PropertyNo = PropertyNo.Substring(PropertyNo.Length - 6);
			if(strCompanyNo.Length > 3)
			{
				strCompanyNo = strCompanyNo.Substring(0,3);
			}
			// 生成新的编码
			PropertyNo = strCompanyNo + PropertyNo;
			return PropertyNo;
		}
	
		#endregion

		#region 必填有效性的检查
		/// <summary>
		/// 必填、唯一、整数、带小数的检查
		/// </summary>
		private bool CheckBlank()
		{
			// 去空格　并且检查 楼盘名称是否有回车
			txtEstateName.Text = txtEstateName.Text.Trim().Replace(" ","").Replace("'","").Trim();		// 20080306 加入去单引号的判断
			// The checks short-circuit: the first blank field sets the error provider and makes
			// every later check skip, so only one field is flagged at a time. The method returns
			// true only when every listed field is filled. Estate name spaces and single quotes
			// are removed first, so the stored name and later lookups use the cleaned text.
			bool Exit = !EditIsBlank(txtEstateName,"小区/楼盘",errProvider);
			if(Exit)	Exit = !EditIsBlank(txtAddress,"栋/号",errProvider);			
			if(Exit)	Exit = !EditIsBlank(txtRoomNo,"房号",errProvider);
			if(Exit)	Exit = !EditIsBlank(txtFloor,"楼层",errProvider);
			if(Exit)	Exit = !EditIsBlank(txtFloorAll,"总层",errProvider);
			if(Exit)	Exit = !EditIsBlank(txtSquare,"原始总面积",errProvider);

			if(Exit)	Exit = !EditIsBlank(cmbRoomName,"房间名称",errProvider);
			if(Exit)	Exit = !EditIsBlank(txtRoomSquare,"房间面积",errProvider);
			if(Exit)	Exit = !EditIsBlank(cmbRoomDirection,"房间朝向",errProvider);
			if(Exit)	Exit = !EditIsBlank(txtRentPrice,"房间价格",errProvider);

			if(Exit)	Exit = !EditIsBlank(cmbPropertyOccupy,"房间现状",errProvider);
			if(Exit)	Exit = !EditIsBlank(cmbType,"出租方式",errProvider);
			return Exit;
		}	
		#endregion
		
		#region 窗口数据的初始化
		


		#endregion
		#endregion
		#region 窗口和控件事件
		/// <summary>
		/// 装载事件
		/// </summary>
		private void fmEditData_Load(object sender, System.EventArgs e)
		{
			try
			{
				// Combo data is filled first so that SetDefaultValue and the estate grid setup
				// find their lists ready.
				InitComboData();
				// 2008年2月20日  将此判断   提前了,原因是  ModTable值会发生变化
				if(OperateType != "新增" && dgv != null)
				{
					// 获取当前序号
					CurrentIndex = dgv.CurrentCell.RowIndex + 1;
					SetBtnStates();
				}
				SetDefaultValue();
				// 初始化  楼盘名称数据源
				InitDataGridViewEstateName();
			}
			catch (Exception ex)
			{
				ShowErrorMsg(ex);
			}

		}

		
		/// <summary>
		/// 关闭窗口事件
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#region 楼盘名称,自定义搜索框的处理
		
        /// <summary>
        /// Each key is passed through ChangeNumber and replaced by the first character of its
        /// result. Typing marks the data as changed unless the box is read-only.
        /// </summary>
        private void txtEstateName_KeyPress(object sender, KeyPressEventArgs e)
        {
			if(txtEstateName.ReadOnly)
			{
				return;
			}
            e.KeyChar = ChangeNumber(e.KeyChar.ToString()).ToCharArray()[0];
			DataIsChange = true;
			btnSave.Enabled = true;
        }
        private void txtEstateName_Leave(object sender, EventArgs e)
        {
            // If the Tag holds a different text from the search, the box is reset to it under
            // bolPreess, so leaving the field does not start another search.
            txtEstateName.Text = ChangeNumber(txtEstateName.Text);
            if (txtEstateName.Tag != null && txtEstateName.Tag.ToString() != string.Empty && txtEstateName.Tag.ToString() != txtEstateName.Text.Trim())
            {
                bolPreess = true;
                txtEstateName.Text = txtEstateName.Tag.ToString();
                bolPreess = false;
            }
        }
        private void dgvEstateName_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Runs only when the grid has focus, so cells entered while the grid is being filled
            // or positioned by code do not overwrite the typed text.
            if (!dgvEstateName.Focused)
            {
                return;
            }
            try
            {
                bolPreess = true;
                if (dgvEstateName.SelectedCells.Count > 0)
                {
                    txtEstateName.Text = dgvEstateName.SelectedCells[0].Value.ToString().Trim();
                }
                bolPreess = false;
            }
            catch (Exception eX)
            {
                this.Cursor = Cursors.Default;
                ShowErrorMsg(eX);
            }
        }
		#endregion

		
		
		#region cmb的TextChanged和SelectedIndexChanged事件   用于判断记录是否发生了变化


		/// <summary>
		/// The handlers in this region only mark the record as changed and enable saving; they do
		/// not validate anything.
		/// </summary>
		private void cmbEmpID1_SelectedIndexChanged(object sender, EventArgs e)
		{
			DataIsChange = true;
			btnSave.Enabled = true;
		}

		
		private void cmbEmpID2_SelectedIndexChanged(object sender, EventArgs e)
		{
			DataIsChange = true;
			btnSave.Enabled = true;
		}

		private void cmbInquirySource_SelectedIndexChanged(object sender, EventArgs e)
		{
			DataIsChange = true;
			btnSave.Enabled = true;
		}

		private void chkHuoZuoShare_CheckedChanged(object sender, EventArgs e)
		{
			DataIsChange = true;
			btnSave.Enabled = true;
		}
		#endregion
		
		/// <summary>
		/// 设置当前记录的上下条的按钮状态
		/// </summary>
		private void SetBtnStates()
		{
			// 表格一共有多少行
			int MaxIndex = dgv.Rows.Count;
			// 如果是一行
			if(MaxIndex == 1)
			{
				// 下一条　     设置为禁止
				btnNext.Enabled = false;
				// 设置为　上一条　设置  禁止
				btnPreview.Enabled = false;
				// Sets the previous and next buttons from CurrentIndex, which counts rows from 1,
				// against the row count of dgv. With one row, both buttons are disabled; on the
				// first row only next is enabled; on the last row only previous is enabled; on any
				// middle row both are enabled.
				return;
			}
			// 当前是　第１行
			if(CurrentIndex == 1)
			{
				// 下一条　     设置为可以
				btnNext.Enabled = true;
				// 设置为　上一条　设置  禁止
				btnPreview.Enabled = false;
				return;
			}
			// 当前是　最后一行
			if(CurrentIndex == MaxIndex)
			{
				// 下一条　     设置为禁止
				btnNext.Enabled = false;
				// 设置为　上一条　设置  可以
				btnPreview.Enabled = true;
				return;
			}
			// 当前是中间某行
			// 下一条　     设置为可以
			btnNext.Enabled = true;
			// 设置为　上一条　设置  可以
			btnPreview.Enabled = true;
		}
		#region 选择区域改变后，楼盘数量也会跟随改变
		/// <summary>
		/// 重置楼盘的数据
		/// </summary>
		private void cmbDistrictName_SelectedIndexChanged(object sender, EventArgs e)
		{
            // Clearing dtEstateName forces the next estate search to query again using the new
            // district. The area list is reloaded for that district and its first entry selected,
            // so an area is chosen whenever the district has any areas. A blank district clears
            // the estate text but leaves the area list as it was.
            try
            {
                // 强迫让　楼盘重新读取
                dtEstateName = null;
                txtEstateName.Text = string.Empty;
                if (cmbDistrictName.Text.Trim() != string.Empty)
                {
                    DataIsChange = true;
                    btnSave.Enabled = true;
                    string strSQL = "SELECT";
                    strSQL += "        AreaName,AreaID";
                    strSQL += "   FROM 区域表";
                    strSQL = strSQL + "  WHERE CityName = '" + QuoteStr(CurrentSysInfo.CityName) + "'";
                    strSQL = strSQL + "  AND DistrictName = '" + QuoteStr(GetCmbName(cmbDistrictName.Text.Trim())) + "'  AND FlagDeleted = 0";
                    strSQL += "  ORDER BY AreaNo ASC";
                    cmbArea.Items.Clear();
                    cmbArea.Items.AddRange(da.GetComboData(strSQL, 2));
                    if (cmbArea.Items.Count > 0)
                    {
                        cmbArea.SelectedIndex = 0;
                    }
                }
			}
			catch (Exception ex)
			{
				ShowErrorMsg(ex);
			}
		}
		#endregion
		#region dgvEstateName

		/// <summary>
		/// Opens the estate list only when the box is editable, a district and area are chosen, and
		/// bolPreess is not set. It calls the text handler directly, so the list is filtered for
		/// the text already in the box.
		/// </summary>
		private void txtEstateName_Enter(object sender, EventArgs e)
		{
			try
			{
                if (!bolPreess && !txtEstateName.ReadOnly && txtEstateName.Enabled && cmbDistrictName.Text.Trim() != string.Empty && cmbArea.Text.Trim() != string.Empty)
                {
					dgvEstateName.Visible = true;
					
					txtEstateName_TextChanged(null,null);
				}
			}
			catch (Exception ex)
			{
				ShowErrorMsg(ex);
			}
		}
		/// <summary>
		/// 实时检索
		/// </summary>
		private void txtEstateName_TextChanged(object sender, EventArgs e)
		{
			// The estate table is loaded once per district change and reused; each keystroke only
			// resets the DataView filter. A row matches when its Spell or EstateName starts with
			// the typed text, or its Spell starts with the text after each digit is replaced by a
			// letter. The filter runs only while the list is visible and bolPreess is clear, but
			// the data-changed flag is set on every change.
			try
			{
				
				Cursor = Cursors.WaitCursor;
				DataIsChange = true;
				btnSave.Enabled = true;
				if(dgvEstateName.Visible && !bolPreess)
				{
					EstateID = "";
					if(dtEstateName == null)
					{
						
						string strSQL = " SELECT";
						strSQL = strSQL + "      EstateName ,";
						strSQL +="      Cstr(Spell) AS Spell,CompleteYear,EstateID AS EstateID1,PropertyUsage,PropertyType,AreaID";
						strSQL += " FROM";
						strSQL += "      楼盘字典";
						
						strSQL = strSQL + " WHERE";
						strSQL = strSQL + "      CityName = '" + QuoteStr(CurrentSysInfo.CityName) +"' AND FlagDeleted = 0";
						strSQL = strSQL + "  AND DistrictName = '" + QuoteStr(cmbDistrictName.Text.Trim()) + "'";
						if(cmbArea.Text.Trim() != string.Empty)
						{
							strSQL = strSQL + " AND AreaID = '" + QuoteStr(GetCmbID(cmbArea.Text.Trim())) + "'";
						}
						strSQL += " ORDER BY EstateName ";					
						dtEstateName = da.GetData(strSQL);
						
					}
					DataView dv = dtEstateName.DefaultView;
					dv.RowFilter = "";

					// 调用自定义的搜索框    将搜索的结果　存放到datalist中
					if(txtEstateName.Text.Trim() != string.Empty)
					{
						// 单引号成对，LIKE 的通配符与方括号放进方括号，按原字符匹配
						string TempDataItem = LikeText(SqlText(txtEstateName.Text.Trim()));
						string TempDataValue = TempDataItem;

						TempDataValue = TempDataValue.Replace("1","y");
						TempDataValue = TempDataValue.Replace("2","e");
						TempDataValue = TempDataValue.Replace("3","s");
						TempDataValue = TempDataValue.Replace("4","s");
						TempDataValue = TempDataValue.Replace("5","w");
						TempDataValue = TempDataValue.Replace("6","l");
						TempDataValue = TempDataValue.Replace("7","q");
						TempDataValue = TempDataValue.Replace("8","b");
						TempDataValue = TempDataValue.Replace("9","j");
						// Example: typed "7天" also tries "q天", so a spelled code can be typed with
						// a digit in place of its letter.
						TempDataValue = TempDataValue.Replace("0","l");
						// The typed text goes into the RowFilter expression escaped as above, so
						// quotes, brackets and wildcards match themselves.
						dv.RowFilter = "Spell like '" + TempDataItem + "%' or Spell like '" + TempDataValue + "%' or EstateName LIKE '" + TempDataItem + "%'";
						dgvEstateName.DataSource = dv;
					}
					else
					{
						dgvEstateName.DataSource = dv;
					}

					// With more than nine matches the list scrolls back to the first row and is
					// drawn wider; otherwise it uses the narrower width.
					if(dgvEstateName.Rows.Count > 9)
					{
						dgvEstateName.CurrentCell = dgvEstateName.Rows[0].Cells["ListEstateName"];
						dgvEstateName.FirstDisplayedCell = dgvEstateName.CurrentCell;
						dgvEstateName.Width = 176;
					}
					else
					{
						dgvEstateName.Width = 157;
					}

					
					// 判断是否一定要选择
					if(dgvEstateName.Rows.Count == 0)
					{
						EstateID = "";						
					}
					else if(dgvEstateName.Rows.Count >= 1 && dgvEstateName.Rows[0].Cells[0].Value.ToString().Trim() == txtEstateName.Text.Trim())
					{
						EstateID = dgvEstateName.Rows[0].Cells[4].Value.ToString().Trim();
					}

					// 显示第一个匹配值
					if(dgvEstateName.Rows.Count > 0)
					{

						// 取数据源的第一个记录的  字段数据   
						string strData1 = dgvEstateName.Rows[0].Cells["ListEstateName"].Value.ToString().Trim();
						string strData2 = txtEstateName.Text;
						// 进行比较
						if (strData2.Length > 0 && strData2.Length <= strData1.Length)
						{
							// The Tag holds the first match cut to the typed length. It equals the
							// full name only when the typed length equals the name's length; then
							// EstateID is taken from that row, and otherwise it is cleared.
							// Because the match may come from Spell, typing two spelled letters
							// for a two-character name sets the Tag to that name, and
							// txtEstateName_Leave then replaces the typed letters with the name.
							txtEstateName.Tag = strData1.Substring(0,strData2.Length);
							if(txtEstateName.Tag.ToString() == strData1)
							{
								EstateID = dgvEstateName.Rows[0].Cells[4].Value.ToString().Trim();
							}
							else
							{
								EstateID = "";
							}
						}
						else
						{
							txtEstateName.Tag = "";
							EstateID = "";
						}
					}
					else
					{
						// A null Tag (no matches) tells txtEstateName_Leave to leave the typed
						// text alone, and so does the empty Tag set when the text is longer than
						// the first match.
						txtEstateName.Tag = null;
					}
				}
				Cursor = Cursors.Default;
			}
			catch (Exception eX)
			{
				Cursor = Cursors.Default;
				ShowErrorMsg(eX);
			}
		}

		/// <summary>
		/// Copies the selected estate's name, completion year and property type into the form and
		/// sets EstateID from the EstateID1 column. The copy runs under bolPreess, so the text
		/// change does not filter the list again. The list is hidden even when no cell is selected.
		/// </summary>
		private void dgvEstateName_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
                bolPreess = true;
                if (dgvEstateName.SelectedCells.Count > 0)
                {
					txtEstateName.Text = dgvEstateName.SelectedCells[0].Value.ToString().Trim();
					DataIsChange = true;
					btnSave.Enabled = true;
					txtCompleteYear.Text = dgvEstateName.Rows[dgvEstateName.CurrentCell.RowIndex].Cells["CompleteYear"].Value.ToString().Trim();
					cmbPropertyType.Text = dgvEstateName.Rows[dgvEstateName.CurrentCell.RowIndex].Cells["PropertyType"].Value.ToString().Trim();
					EstateID = dgvEstateName.Rows[dgvEstateName.CurrentCell.RowIndex].Cells["EstateID1"].Value.ToString().Trim();
				}
				dgvEstateName.Visible =false;
                bolPreess = false;
			}
			catch (Exception ex)
			{
				ShowErrorMsg(ex);
			}
		}
		#endregion

		
		#region 区属

		/// <summary>
		/// Moving into the district combo closes any open estate list before the district can
		/// change.
		/// </summary>
		private void cmbDistrictName_Enter(object sender, EventArgs e)
		{
			dgvEstateName.Visible = false;
			ChangeControlIme(sender);
		}
		#endregion

		
		/// <summary>
		/// Whatever the new selection, this resets the room defaults: the separate-bathroom option
		/// is cleared and disabled, cmbPropertyBuy gets index 3, and the room facility and
		/// appliance pickers are reset to fixed texts. Focus then moves to the rent price box,
		/// which is highlighted.
		/// </summary>
		private void cmbTrade_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				DataIsChange = true;
				btnSave.Enabled = true;
					
					txtRentPrice.BackColor = this.BackColor;
					chkDuWeiFlag.Enabled = false;
					chkDuWeiFlag.Checked = false;
					cmbPropertyBuy.SelectedIndex = 3;
					cmbPropertyBuy.Enabled = true;
					cmbRoomFloor.Enabled = true;
					cmbRoomFloor.ItemText = "水,电,煤气";
					cmbRoomFloor.ItemValue =  "水,电,煤气";
					cmbdgvRoomAppliances.Enabled = true;
					cmbdgvRoomAppliances.ItemText = "";
					cmbdgvRoomAppliances.ItemValue =  "";
					txtRentPrice.Enabled = true;
					txtRentPrice.Focus();
					txtRentPrice.BackColor = Color.FromArgb(255,255,192);

			}
			catch (Exception ex)
			{
				ShowErrorMsg(ex);
			}
		}

		/// <summary>
		/// After ChangeNumber, only backspace (8) and ASCII digits '0'–'9' (48–57) are accepted;
		/// any other key is swallowed, so '.' (46) cannot be typed here.
		/// </summary>
		private void txtSquare_KeyPress(object sender, KeyPressEventArgs e)
		{
			if(txtSquare.ReadOnly)
			{
				return;
			}
            e.KeyChar = ChangeNumber(e.KeyChar.ToString()).ToCharArray()[0];
			if(e.KeyChar != 8)
			{
				if(e.KeyChar<48 || e.KeyChar >57)
				{
					e.Handled = true;
				}
			}
		}
		#region 图片处理
		
		#endregion

		/// <summary>
		/// The form closes only when Save reports success; otherwise it stays open with the entered
		/// data.
		/// </summary>
		private void btnSave_Click(object sender, EventArgs e)
		{
			if(Save())
			{
				this.Close();
			}
		}
		#endregion
		#endregion
	}
}
