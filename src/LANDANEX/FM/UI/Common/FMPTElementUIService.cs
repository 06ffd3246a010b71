/*
 * Looks up element items (subjects, abstracts, units and other dictionary elements) through a
 * lazily created FM element service, either directly or by letting the user pick in a
 * SelectElementItemListForm dialog. Public entry points decide how to query: either the element's
 * CodeType, where 2 means level-based, or an FMElementModel found by account id and field code.
 * That choice routes to a level-aware or a plain overload. In the country app, the BDGAGENCY and
 * BDGSECTOR fields skip this routing and use GetBdgagencyList, which filters unit items by a code
 * prefix read from the database. The single-pick dialog helpers return an item only when the
 * dialog ends with OK and exactly one item is selected.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using LANDANEX.DC;
using LANDANEX.DC.Model.Element;
using LANDANEX.FM.Model.SubjElement;
using LANDANEX.FM.BLL;


namespace LANDANEX.FM.UI.Common
{
    public class FMPTElementUIService
    {
        /// <summary>
        /// Backing field for FMElementService. It stays null until the property is first read.
        /// </summary>
        LANDANEX.FM.BLL.SubjElement.IFMElementService iFMElementService;
       
        internal  LANDANEX.FM.BLL.SubjElement.IFMElementService FMElementService
        {
            get
            {
                // Created through FMBOFactory on first access and reused by every later call on
                // this instance.
                if (iFMElementService == null)
                {
                    iFMElementService = LANDANEX.FM.BLL.FMBOFactory.GetFMElementService();
                }
                return iFMElementService;
            }
        }
        
       
        #region constructors and destructors
        public FMPTElementUIService()
        {
            
        }
        #endregion
            /// <summary>
            /// Returns UNITINFO items at levelno, with -1 passed for both the user and the menu
            /// filter. In the country app, it reads the itemcode of the row whose itemid is CurXZ
            /// and keeps only items whose code starts with it. For example, with prefix "0102",
            /// item "010203" is kept and "0201" is dropped. If the query returns no row, Rows[0]
            /// throws.
            /// </summary>
            internal List<ElementItem> GetBdgagencyList(int levelno)
            {
                List<ElementItem> l = new List<ElementItem>();
                List<ElementItem> svrList = FMElementService.GetElementItemsByLevel("UNITINFO", levelno, -1, -1);
                if (LANDANEX.Framework.ApplicationContext.BusinessParameters.AppType == LANDANEX.Framework.ApplicationContext.AppTypes.CountryApp)
                {
                    // The table name is prefixed with the configured schema.
                    string dicxzsql = string.Format("select itemcode from {0}t_dicxzinfo where itemid={1}", Raltetec.Tools.UtilityLib.ApplicationContext.AppParameters.Schema, LANDANEX.Framework.ApplicationContext.BusinessParameters.CurXZ);
                    string xzcode = FMElementService.FindDataBySQL(dicxzsql).Rows[0][0].ToString();
                    for (int i = 0; i < svrList.Count; i++)
                    {
                        if (svrList[i].ElementItemCode.StartsWith(xzcode))
                        {
                            l.Add(svrList[i]);
                        }
                    }


                }
                else
                    l = svrList;
                return l;
            }
        #region public methods
        /// <summary>
        /// 选择元素项
        /// </summary>
        /// <param name="elementCode">元素代码</param>
        /// <param name="level">使用的级次</param>
        /// <returns>返回选择的元素项</returns>
        public ElementItem GetSingleElementItemByForm(string elementCode, int level)
        {
            try
            {
                ElementItem item = new ElementItem();
                DicElement ele = FMElementService.GetSingleElement(elementCode);
                // CodeType 2 opens the level-aware dialog with the caller's level. Any other type
                // opens the plain dialog and ignores level. Both dialogs are titled with the
                // element name and use -1 for user, menu and account.
                if (ele.CodeType == 2)
                {
                    item = GetSingleElementItemByFormWithLevel(elementCode, ele.ElementName, level,-1, -1, -1);
                }
                else
                {
                    item = GetSingleElementItemByForm(elementCode, ele.ElementName, -1, -1, -1);
                }
                return item;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 选择科目
        /// </summary>
        /// <param name="acctid">帐套ID</param>
        /// <returns>返回选择的科目</returns>
        public LANDANEX.DC.ElementItem GetSingleSubjItemByForm(int acctid)
        {
            // Uses the fixed subject element code with no user or menu restriction. The result is
            // default when the dialog is cancelled.
            return GetSingleElementItemByForm("ACCTSUBJECT", "科目信息", -1,-1, acctid);
        }
        /// <summary>
        /// 选择摘要
        /// </summary>
        /// <param name="acctid">帐套ID</param>
        /// <returns>返回选择的摘要</returns>
        public LANDANEX.DC.ElementItem GetSingleAbstItemByForm(int acctid)
        {
            try
            {
                string fieldeltcode = "ACCTABST";
                // Same dialog path as the subject picker, but over the ACCTABST element.
                LANDANEX.DC.ElementItem item = GetSingleElementItemByForm(fieldeltcode, "摘要", -1,-1, acctid);
                return item;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 获取科目信息
        /// </summary>
        public ElementItem GetSingleSubjItemBySubjID(int subjid)
        {
            return FMElementService.GetSingleElementItem("ACCTSUBJECT", subjid);
        }
        /// <summary>
        /// 根据科目code获取科目信息
        /// </summary>
        public ElementItem GetSingleSubjItemBySubjCode(string subjcode,int acctid)
        {
            return FMElementService.GetSingleElementItem("ACCTSUBJECT", subjcode, acctid);
        }
        /// <summary>
        /// 获取单项信息
        /// </summary>
        public LANDANEX.DC.ElementItem GetSingleElementItemByFieldcodeForm(string fieldeltcode, int acctid)
        {
            // The account's element model decides everything below. If m is null, the first member
            // access throws a NullReferenceException.
            FMElementModel m = FMElementService.FindFMElement(acctid, fieldeltcode);
            // In the country app, agency and sector fields show a dialog titled with REFFIELDNAME
            // over the filtered unit list: level 0 for agencies, level 1 for sectors.
            if (fieldeltcode == "BDGAGENCY" && LANDANEX.Framework.ApplicationContext.BusinessParameters.AppType == LANDANEX.Framework.ApplicationContext.AppTypes.CountryApp)
                return GetSingleElementItemByForm(m.REFFIELDNAME, GetBdgagencyList(0));
            if (fieldeltcode == "BDGSECTOR" && LANDANEX.Framework.ApplicationContext.BusinessParameters.AppType == LANDANEX.Framework.ApplicationContext.AppTypes.CountryApp)
            {
                return GetSingleElementItemByForm(m.REFFIELDNAME, GetBdgagencyList(1));
            }

            // Stays default when the model has no ACCTELTCODE, so no dialog is shown for that
            // field.
            ElementItem item = default(ElementItem);
            if (m.ACCTELTCODE != null && m.ACCTELTCODE != "")
            {
                // ELTCODETYPE 2 restricts the choice to ELTLEVEL. Any other type opens the plain
                // dialog. Both are titled with ACCTELTNAME and scoped to acctid.
                if (m.ELTCODETYPE == 2)
                {
                    item = GetSingleElementItemByFormWithLevel(m.ACCTELTCODE, m.ACCTELTNAME, m.ELTLEVEL,-1, -1, acctid);
                }
                else
                {
                    item = GetSingleElementItemByForm(m.ACCTELTCODE, m.ACCTELTNAME, -1,-1, acctid);
                }
            }
            return item;
        }
        /// <summary>
        /// Looks up by item id in the model's ACCTELTCODE, without using the account to scope the
        /// item lookup.
        /// </summary>
        internal ElementItem GetSingleElementItemByEltCode(string fieldeltcode, int acctid, int itemid)
        {
            FMElementModel m = FMElementService.FindFMElement(acctid, fieldeltcode);
            return FMElementService.GetSingleElementItem(m.ACCTELTCODE, itemid);
        }
        internal ElementItem GetSingleElementItemByEltCode(string fieldeltcode, int acctid, string itemcode)
        {
            FMElementModel m = FMElementService.FindFMElement(acctid, fieldeltcode);
            // Items of a GLOBALACCT element are looked up by code alone. Any other account type
            // also passes acctid, so codes are matched within that account.
            if (m.ELTACCTTYPE ==  Raltetec.Tools.UtilityLib.DatabaseUtility.AcctType.GLOBALACCT)
                return FMElementService.GetSingleElementItem(m.ACCTELTCODE, itemcode);
            else
                return FMElementService.GetSingleElementItem(m.ACCTELTCODE, itemcode, acctid);
        }
        internal ElementItem GetSingleElementItemByItemCode(string elementcode, string itemcode)
        {
            return FMElementService.GetSingleElementItem(elementcode, itemcode);
        }
        internal ElementItem GetSingleElementItemByItemID(string elementcode, int itemid)
        {
            return FMElementService.GetSingleElementItem(elementcode, itemid);
        }
        /// <summary>
        /// 取得所有科目
        /// </summary>
        public List<ElementItem> GetAllSubjItemsByAcctid(int acctid)
        {
            // Returns every subject of the account, with -1 meaning no user or menu filter.
            return FMElementService.GetElementItemsByCode("ACCTSUBJECT", -1,-1, acctid);
        }
        /// <summary>
        /// 获取元素
        /// </summary>
        public List<ElementItem> GetElementItemsByCode(string elementcode)
        {
            // Level-based elements (CodeType 2) are read from level 0. Others are read by code
            // with no user or menu filter.
            DicElement ele = FMElementService.GetSingleElement(elementcode);
            if (ele.CodeType == 2)
                return FMElementService.GetElementItemsByLevel(elementcode, 0, -1, -1);
            else
                return FMElementService.GetElementItemsByCode(elementcode,-1, -1);
        }
        /// <summary>
        /// 获取FM_ACCOUNTTEMPLATE单项信息
        /// </summary>
        public List<ElementItem> GetElementItemsByFieldCode(string fieldeltcode, int acctid)
        {
            FMElementModel m = FMElementService.FindFMElement(acctid, fieldeltcode);
            // Resolves the field's model for the account, then applies the same rules as
            // GetElementItemsByEltModel.
            return GetElementItemsByEltModel(m, -1, -1, acctid);
        }
        /// <summary>
        /// 获取实体SysElementModel相关数据对象
        /// </summary>
        public List<ElementItem> GetElementItemsBySysEltModel(FMSysElementModel sm, int acctid)
        {
            // Copies the system element definition into an account-level model so the shared
            // resolver can handle it. ACCTELTNAME takes ELTFIELDNAME because the system model
            // supplies no separate element name here.
            FMElementModel m = new FMElementModel();
            m.REFFIELDCODE = sm.ELTFIELDCODE;
            m.REFFIELDNAME = sm.ELTFIELDNAME;
            m.ACCTELTCODE = sm.SOURCEELEMENT;
            m.ACCTELTNAME = sm.ELTFIELDNAME;
            m.ELTCODETYPE = sm.ELTCODETYPE;
            m.ELTDATATYPE = sm.ELTDATATYPE;
            m.ELTACCTTYPE = sm.ELTACCTTYPE;
            m.ELTLEVEL = sm.ELTLEVEL;
            m.SOURCETABLE = sm.SOURCETABLE;
            return GetElementItemsByEltModel(m, -1, -1, acctid);
        }
        /// <summary>
        /// Resolution order: the country-app agency and sector overrides first, then the dictionary
        /// element when ACCTELTCODE is set, and otherwise text items stored for the field code.
        /// </summary>
        private List<ElementItem> GetElementItemsByEltModel(FMElementModel m, int userid, int menuid, int acctid)
        {
            if (m.REFFIELDCODE == "BDGAGENCY" && LANDANEX.Framework.ApplicationContext.BusinessParameters.AppType == LANDANEX.Framework.ApplicationContext.AppTypes.CountryApp)
                return GetBdgagencyList(0);
            if (m.REFFIELDCODE == "BDGSECTOR" && LANDANEX.Framework.ApplicationContext.BusinessParameters.AppType == LANDANEX.Framework.ApplicationContext.AppTypes.CountryApp)
            {
                return GetBdgagencyList(1);
            }
            List<ElementItem> items = new List<ElementItem>();
            if (m.ACCTELTCODE != null && m.ACCTELTCODE != "")
            {
                if (m.ELTCODETYPE == 2)
                {
                    // Level-based elements are read at the model's ELTLEVEL.
                    items = FMElementService.GetElementItemsByLevel(m.ACCTELTCODE, m.ELTLEVEL, userid, menuid, acctid);
                }
                else
                {
                    // Other elements are always read with level 1.
                    items = FMElementService.GetElementItemsByLevel(m.ACCTELTCODE, 1, userid, menuid, acctid);
                }
            }
            else
            {
                // Without a source element, the items come from the field's text values for the
                // account.
                items= FMElementService.GetFMTextItemsByFieldcode(m.REFFIELDCODE, acctid);
            }
            return items;
        }
        #endregion

        #region private  methods

        /// <summary>
        /// 选择元素项
        /// </summary>
        /// <param name="title">窗体标题</param>
        /// <param name="itemlist">备选的元素项列表</param>
        /// <returns>返回选择的元素项，null-表示不选择任何项</returns>
        public ElementItem GetSingleElementItemByForm(string title, List<ElementItem> itemlist)
        {

            // The title must be non-null and not blank. A null title raises ArgumentNullException,
            // and whitespace-only raises ArgumentException.
            if (title == null)
            {
                throw new ArgumentNullException();
            }
            if (title.Trim().Length == 0)
            {
                throw new ArgumentException();
            }

            // The list is given to the dialog directly. The final false sits where the
            // multi-select helpers pass multiReturn.
            SelectElementItemListForm form = new SelectElementItemListForm(itemlist, false);
            form.Text = title;
            ElementItem ele = SelectElementItem(form);
            return ele;

        }

        // Element101的codetype为1的选择录入
        /// <summary>
        /// 选择元素项
        /// </summary>
        /// <param name="elementCode">元素代码，要求在元素字典表中要登记，并且元素值表已建立</param>
        /// <param name="title">窗体标题</param>
        /// <param name="userID">用户标识，若在系统管理中指定了元素项的专项用户权限，则根据指定的用户标识
        /// 来权限限定选择返回范围，若userID==-1时，您可以获取到全部元素项；若userID>-1时，您只可以选择到本用户
        /// 有专项权限的元素项。若您“userID>-1”并且希望获取全部元素项，您可以考虑使用其他的重载形式。
        /// </param>
        /// <param name="menuID">菜单标识，如果先系统中该选择方式对应于一个菜单操作，则必须指定此参数，否则与userID
        /// 的作用一样</param>
        /// <returns>返回选择的元素项，null-表示不选择任何项</returns>
        private ElementItem GetSingleElementItemByForm(string elementCode, string title, int userID, int menuID, int acctID)
        {

            // The element code must be non-null and not blank, or an ArgumentNullException or
            // ArgumentException is thrown before any dialog opens.
            if (elementCode == null)
            {
                throw new ArgumentNullException();
            }
            if (elementCode.Trim().Length == 0)
            {
                throw new ArgumentException();
            }
            // The dialog loads the element's items itself, using the user, menu and account
            // filters.
            SelectElementItemListForm form = new SelectElementItemListForm(elementCode,
                userID, menuID, acctID, false);
            form.Text = title;
            ElementItem ele = SelectElementItem(form);
            return ele;
        }

        // 选择Element101里codetype为2的元素代码录入
        /// <summary>
        /// 选择元素项
        /// </summary>
        /// <param name="elementCode">元素代码，要求在元素字典表中要登记，并且元素值表已建立</param>
        /// <param name="title">窗体标题</param>
        /// <param name="userID">用户标识，若在系统管理中指定了元素项的专项用户权限，则根据指定的用户标识
        /// 来权限限定选择返回范围，若userID==-1时，您可以获取到全部元素项；若userID>-1时，您只可以选择到本用户
        /// 有专项权限的元素项。若您“userID>-1”并且希望获取全部元素项，您可以考虑使用其他的重载形式。
        /// </param>
        /// <param name="menuID">菜单标识，如果先系统中该选择方式对应于一个菜单操作，则必须指定此参数，否则与userID
        /// 的作用一样</param>
        /// <returns>返回选择的元素项，null-表示不选择任何项</returns>
        private ElementItem GetSingleElementItemByFormWithLevel(string elementCode, string title, int useLevel, int userID, int menuID, int acctID)
        {

            if (elementCode == null)
            {
                throw new ArgumentNullException();
            }
            if (elementCode.Trim().Length == 0)
            {
                throw new ArgumentException();
            }
            // Same as the plain overload, with useLevel passed ahead of the filters so the dialog
            // works at that level.
            SelectElementItemListForm form = new SelectElementItemListForm(elementCode,
                useLevel, userID, menuID, acctID, false);
            form.Text = title;
            ElementItem ele = SelectElementItem(form);
            return ele;
        }

        // 选择Element101里不分codetype的录入
        /// <summary>
        /// 选择元素项
        /// </summary>
        /// <param name="elementCode">元素代码，要求在元素字典表中要登记，并且元素值表已建立</param>
        /// <param name="userID">用户标识，若在系统管理中指定了元素项的专项用户权限，则根据指定的用户标识
        /// 来权限限定选择返回范围，若userID==-1时，您可以获取到全部元素项；若userID>-1时，您只可以选择到本用户
        /// 有专项权限的元素项。若您“userID>-1”并且希望获取全部元素项，您可以考虑使用其他的重载形式。
        /// </param>
        /// <param name="menuID">菜单标识，如果先系统中该选择方式对应于一个菜单操作，则必须指定此参数，否则与userID
        /// 的作用一样</param>
        /// <param name="multiReturn">指明列表是否启用复选，如果为true，表示表示可以通过选择框，选择多个元素项</param>
        /// <returns>返回选择的元素项的列表，一个空的列表表示不选择任何项</returns>
        private List<ElementItem> GetElementItemByForm(string elementCode, int userID, int menuID, bool multiReturn)
        {

            // The account is fixed at -1 here, and multiReturn decides whether several items can
            // be ticked.
            if (elementCode == null)
            {
                throw new ArgumentNullException();
            }
            if (elementCode.Trim().Length == 0)
            {
                throw new ArgumentException();
            }
            // Unlike the single-pick overloads, no title is set on this dialog.
            SelectElementItemListForm form = new SelectElementItemListForm(elementCode,
                userID, menuID, -1, multiReturn);
            List<ElementItem> ele = SelectElementItems(form);
            return ele;
        }

        // 选择Element101里不分codetype,但存在层次关系的元素代码录入
        /// <summary>
        /// 选择元素项
        /// </summary>
        /// <param name="elementCode">元素代码，要求在元素字典表中要登记，并且元素值表已建立</param>
        /// <param name="useLevel">使用上级元素的级</param>
        /// <param name="userID">用户标识，若在系统管理中指定了元素项的专项用户权限，则根据指定的用户标识
        /// 来权限限定选择返回范围，若userID==-1时，您可以获取到全部元素项；若userID>-1时，您只可以选择到本用户
        /// 有专项权限的元素项。若您“userID>-1”并且希望获取全部元素项，您可以考虑使用其他的重载形式。
        /// </param>
        /// <param name="menuID">菜单标识，如果先系统中该选择方式对应于一个菜单操作，则必须指定此参数，否则与userID
        /// 的作用一样</param>
        /// <param name="multiReturn">指明列表是否启用复选，如果为true，表示表示可以通过选择框，选择多个元素项</param>
        /// <returns>返回选择的元素项的列表，一个空的列表表示不选择任何项</returns>
        private List<ElementItem> GetElementItemByFormWithLevel(string elementCode, int useLevel, int userID, int menuID, bool multiReturn)
        {

            if (elementCode == null)
            {
                throw new ArgumentNullException();
            }
            if (elementCode.Trim().Length == 0)
            {
                throw new ArgumentException();
            }
            SelectElementItemListForm form = new SelectElementItemListForm(elementCode,
                useLevel, userID, menuID, -1, multiReturn);
            List<ElementItem> ele = SelectElementItems(form);
            return ele;
        }

        /// <summary>
        /// Shows the dialog modally. The result stays default unless it closes with OK and exactly
        /// one selected item, so an OK with zero or several selections also returns default.
        /// </summary>
        private ElementItem SelectElementItem(SelectElementItemListForm seiForm)
        {

            try
            {
                ElementItem ele = default(ElementItem);
                if (seiForm.ShowDialog() == DialogResult.OK && seiForm.SelectedItemList.Count == 1)
                {
                    ele = seiForm.SelectedItemList[0];
                }
                return ele;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }
        /// <summary>
        /// On OK, returns the form's own SelectedItemList. Otherwise returns a new empty list, so
        /// callers never receive a null list from this method.
        /// </summary>
        private List<ElementItem> SelectElementItems(SelectElementItemListForm seiForm)
        {
            List<ElementItem> ele = new List<ElementItem>();
            if (seiForm.ShowDialog() == DialogResult.OK)
            {
                ele = seiForm.SelectedItemList;
            }
            return ele;
        }

        #endregion
    }
}
