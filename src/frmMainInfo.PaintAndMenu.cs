/*
 * Paints the main window's chrome and runs its left navigation menu, browser links, per-file list
 * actions and progress updates from worker threads. The chrome includes the title, the window
 * buttons, the register, buy and menu links, and the 3-pixel strips on the left and right edges.
 * acButton picks which title element is drawn highlighted. The click handlers keep the layout in
 * pointMenu, PointFun, FuncName and showFun and then invalidate, so OnPaint redraws from that
 * state. Opening a menu section moves the other sections, picks a submenu, gets its settings from
 * Fconstant.GetFunMenuFormat and applies them through showUserDefine. Deleting a list item also
 * takes it out of the work queue and restarts idle worker threads.
 */
using ZalviTra.bllSkinForm;
using ZalviTra.bllBase;
using ZalviTra.bllConvert;
using ZalviTra.WinForm.Ucontrol;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Management;
using System.Threading;
using System.Windows.Forms;

namespace ZalviTra.WinForm
{
    public partial class frmMainInfo : SkinWin7
    {

        #region 软件绘制
        /// <summary>
        /// Redraws everything from the current fields on every call, so the handlers only change
        /// state and call Invalidate. Later drawing lands on top of earlier drawing, so the order
        /// of the steps below sets what covers what.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Clearing after base.OnPaint paints the background over whatever the base form drew,
            // so this method controls the whole surface.
            g.Clear(this.BackColor);
            // The left title image is drawn at its own size at the origin, and the right image
            // starts where it ends.
            g.DrawImage(imgTopLeft, 0, 0, imgTopLeft.Width, imgTopLeft.Height);
            // The right-hand title image is stretched 30 pixels past the remaining width so no
            // gap shows at the right edge.
            int topRightWidth = this.Width - imgTopLeft.Width + 30;
            g.DrawImage(imgTopRight, imgTopLeft.Width, 0, topRightWidth, imgTopRight.Height);

            ////用于下五行绘制
            Color clr = Color.FromArgb(242, 243, 243);
            // Bottom-left footer: a 3-pixel light band from x 0 to 203 along the bottom edge, then
            // a one-pixel grey divider at x 203. drawrect turns the corner pair (203, Height-3)
            // and (204, Height) into a 1 by 3 rectangle.
            g.FillRectangle(new SolidBrush(clr), drawrect(new Point(0, this.Height - 3), new Point(203, this.Height)));
            clr = Color.FromArgb(210, 210, 210);
            g.FillRectangle(new SolidBrush(clr), drawrect(new Point(203, this.Height - 3), new Point(204, this.Height)));

            ////标题
            xmlHandle tmpXml = new xmlHandle(iniLanguage, Application.StartupPath + "\\" + iniLanguage + "\\");
            // tmpXml, built on every paint from the language folder under the startup path, gives
            // a color, font and position for each form name and element key. Languages other than
            // zh-cn take their layout from it.
            SolidBrush myBrush = new SolidBrush(Color.FromArgb(255, 255, 255));
            bool haschinese = iniLanguage == "zh-cn";
            // For zh-cn the title uses a fixed 12-point font at (55, 19) in white. Any other
            // language reads the title's color, font and position from the XML under the key
            // uctlTitle.
            if (haschinese)
            {
                g.DrawString(Program.mainTitle, new System.Drawing.Font("Microsoft YaHei", 12F), myBrush, new Point(55, 19));
            }
            else
            {
                myBrush = new SolidBrush(tmpXml.GetColor(this.Name, "uctlTitle"));
                g.DrawString(Program.mainTitle, tmpXml.GetFont(this.Name, "uctlTitle"), myBrush, tmpXml.GetPoint(this.Name, "uctlTitle"));
            }

            //最小化, 最大化，关闭
            #region
            if (acButton != 4)
            {
                // acButton holds the hovered title element: 4 minimise, 5 maximise or restore, 6
                // close, 1 register, 2 buy, 3 menu. The matching _h image is drawn for that
                // element. The three window buttons sit 115, 75 and 35 pixels from the right edge.
                g.DrawImage(frmMin, this.Width - 115, 0, frmMin.Width, frmMin.Height);
            }
            else
            {
                g.DrawImage(frmMin_h, this.Width - 115, 0, frmMin_h.Width, frmMin_h.Height);
            }
            ///最大化和还原
            if (this.WindowState == FormWindowState.Maximized)
            {
                // While the window is maximised, the restore image takes the place of the maximise
                // image at the same spot, with its own hover variant.
                if (acButton != 5)
                {
                    g.DrawImage(frmRestore, this.Width - 75, 0, frmRestore.Width, frmRestore.Height);
                }
                else
                {
                    g.DrawImage(frmRestore_h, this.Width - 75, 0, frmRestore_h.Width, frmRestore_h.Height);
                }
            }
            else
            {
                if (acButton != 5)
                {
                    g.DrawImage(frmMax, this.Width - 75, 0, frmMax.Width, frmMax.Height);
                }
                else
                {
                    g.DrawImage(frmMax_h, this.Width - 75, 0, frmMax_h.Width, frmMax_h.Height);
                }
            }
            ////

            if (acButton != 6)
            {
                g.DrawImage(frmClose, this.Width - 35, 0, frmClose.Width, frmClose.Height);
            }
            else
            {
                g.DrawImage(frmClose_h, this.Width - 35, 0, frmClose_h.Width, frmClose_h.Height);
            }
            #endregion

            // The register and buy links appear only while Program.appIsReg is false. The menu
            // link after this block is drawn in every state.
            if (!Program.appIsReg)
            {
                ///立刻注册
                #region
                if (iniLanguage == "zh-cn")
                {
                    // Positions are re-anchored to the right edge by keeping their distance from
                    // 996. At Width 1200, an X of 592 becomes 1200 - (996 - 592) = 796, so the
                    // link keeps its gap to the window buttons when the form is resized.
                    pReg = new PointF(592, 16);
                    pReg.X = this.Width - (996 - pReg.X);
                    using (System.Drawing.Font font = new System.Drawing.Font("Microsoft YaHei", 12F))
                    {
                        /////立刻购买
                        pBuy = new PointF(683, 16);
                        pBuy.X = this.Width - (996 - pBuy.X);
                        System.Drawing.Font font2 = new System.Drawing.Font("Microsoft YaHei", 12F);

                        // When not hovered, the text color comes from the XML key uctlSoftReg and
                        // the normal icon is drawn. When hovered, a fixed yellow-green is used and
                        // the _h icon is drawn at the normal icon's width and height.
                        if (acButton != 1)  //正常状态
                        {
                            if (iniLanguage == "zh-cn")
                            {
                                myBrush = new SolidBrush(tmpXml.GetColor(this.Name, "uctlSoftReg"));
                            }
                            else
                            {
                                myBrush = new SolidBrush(tmpXml.GetColor(this.Name, "uctlSoftReg"));
                            }
                            g.DrawImage(frmReg, pReg.X, pReg.Y, frmReg.Width, frmReg.Height);
                        }
                        else  //高亮状态
                        {
                            myBrush = new SolidBrush(Color.FromArgb(206, 219, 3));
                            g.DrawImage(frmReg_h, pReg.X, pReg.Y, frmReg.Width, frmReg.Height);
                        }
                        // The label starts 6 pixels right of the icon and is centred against it
                        // using integer division. A 24-pixel icon with a 21-pixel font height
                        // gives pReg.Y + (24 - 21) / 2 = pReg.Y + 1.
                        g.DrawString(txtReg, font, myBrush, new PointF(pReg.X + frmReg.Width + 6, pReg.Y + (frmReg.Height - font.Height) / 2));

                        //////立刻购买
                        if (acButton != 2)  //正常状态
                        {
                            if (iniLanguage == "zh-cn")
                            {
                                myBrush = new SolidBrush(tmpXml.GetColor(this.Name, "uctlSoftBuy"));
                            }
                            else
                            {
                                myBrush = new SolidBrush(tmpXml.GetColor(this.Name, "uctlSoftBuy"));
                            }
                            g.DrawImage(frmBuy, pBuy.X, pBuy.Y, frmBuy.Width, frmBuy.Height);
                        }
                        else  //高亮状态
                        {
                            myBrush = new SolidBrush(Color.FromArgb(206, 219, 3));
                            g.DrawImage(frmBuy_h, pBuy.X, pBuy.Y, frmBuy.Width, frmBuy.Height);
                        }
                        // The buy label is placed by the same rule as the register label, using
                        // the buy icon's size.
                        g.DrawString(txtBuy, font2, myBrush, new PointF(pBuy.X + frmBuy.Width + 6, pBuy.Y + (frmBuy.Height - font2.Height) / 2));
                  
                    }
                }
                else
                {

                    // Other languages take both positions and fonts from the XML, then apply the
                    // same right-edge re-anchoring to each X.
                    pReg = tmpXml.GetPoint(this.Name, "uctlSoftReg");
                    pReg.X = this.Width - (996 - pReg.X);
                    System.Drawing.Font font = tmpXml.GetFont(this.Name, "uctlSoftReg");
                    pBuy = tmpXml.GetPoint(this.Name, "uctlSoftBuy");
                    pBuy.X = this.Width - (996 - pBuy.X);
                    System.Drawing.Font font2 = tmpXml.GetFont(this.Name, "uctlSoftReg");

                    if (acButton != 1)
                    {
                        if (iniLanguage == "zh-cn")
                        {
                            myBrush = new SolidBrush(tmpXml.GetColor(this.Name, "uctlSoftReg"));
                        }
                        else
                        {
                            myBrush = new SolidBrush(tmpXml.GetColor(this.Name, "uctlSoftReg"));
                        }
                        g.DrawImage(frmReg, pReg.X, pReg.Y, frmReg.Width, frmReg.Height);
                    }
                    else
                    {
                        myBrush = new SolidBrush(Color.FromArgb(206, 219, 3));
                        g.DrawImage(frmReg_h, pReg.X, pReg.Y, frmReg.Width, frmReg.Height);
                    }
                    g.DrawString(txtReg, font, myBrush, new PointF(pReg.X + frmReg.Width + 6, pReg.Y + (frmReg.Height - font.Height) / 2));

                    //////立刻购买
                    if (acButton != 2)
                    {
                        if (iniLanguage == "zh-cn")
                        {
                            myBrush = new SolidBrush(tmpXml.GetColor(this.Name, "uctlSoftBuy"));
                        }
                        else
                        {
                            myBrush = new SolidBrush(tmpXml.GetColor(this.Name, "uctlSoftBuy"));
                        }
                        g.DrawImage(frmBuy, pBuy.X, pBuy.Y, frmBuy.Width, frmBuy.Height);
                    }
                    else
                    {
                        myBrush = new SolidBrush(Color.FromArgb(206, 219, 3));
                        g.DrawImage(frmBuy_h, pBuy.X, pBuy.Y, frmBuy.Width, frmBuy.Height);
                    }

                    g.DrawString(txtBuy, font2, myBrush, new PointF(pBuy.X + frmBuy.Width + 6, pBuy.Y + (frmBuy.Height - font2.Height) / 2));
                }
                #endregion
            }

            System.Drawing.Font font3;
            // The menu link's position and font depend only on the language. zh-cn uses a fixed X
            // of 774 before re-anchoring; other languages use the XML point under uctlSoftMenu.
            if (iniLanguage == "zh-cn")
            {
                pMenu = new PointF(774, 16);
                pMenu.X = this.Width - (996 - pMenu.X);
                font3 = new System.Drawing.Font("Microsoft YaHei", 12F);
            }
            else
            {
                //////进入官网
                pMenu = tmpXml.GetPoint(this.Name, "uctlSoftMenu");
                pMenu.X = this.Width - (996 - pMenu.X);
                // In other languages the menu label's font is read from the uctlSoftReg entry,
                // while its position comes from uctlSoftMenu.
                font3 = tmpXml.GetFont(this.Name, "uctlSoftReg");
            }

            // The menu link is highlighted when acButton is 3, with the same color and _h icon
            // rule as the other links.
            if (acButton != 3)
            {
                if (iniLanguage == "zh-cn")
                {
                    myBrush = new SolidBrush(tmpXml.GetColor(this.Name, "uctlSoftMenu"));
                }
                else
                {
                    myBrush = new SolidBrush(tmpXml.GetColor(this.Name, "uctlSoftMenu"));
                }
                g.DrawImage(frmMenu, pMenu.X, pMenu.Y, frmMenu.Width, frmMenu.Height);
            }
            else
            {
                myBrush = new SolidBrush(Color.FromArgb(206, 219, 3));
                g.DrawImage(frmMenu_h, pMenu.X, pMenu.Y, frmMenu.Width, frmMenu.Height);
            }
            // The menu label is placed like the register and buy labels: 6 pixels right of its
            // icon and centred against it by integer division.
            g.DrawString(txtMenu, font3, myBrush, new PointF(pMenu.X + frmMenu.Width + 6, pMenu.Y + (frmMenu.Height - font3.Height) / 2));

            //leftmenu 菜单框
            clr = Color.FromArgb(242, 243, 243);
            // Left 3-pixel strip from y 61 down to 3 pixels above the bottom. The same 61 is added
            // below to turn panel-relative label tops into form coordinates.
            g.FillRectangle(new SolidBrush(clr), drawrect(new Point(0, 61), new Point(3, this.Height - 3)));

            #region
            //鼠标经过时：菜单行的绘制
            if (PointFun.Y > 0)
            {
                // A PointFun.Y of 0 means no submenu row is marked, which is what closing a
                // section sets, so the row cells are drawn only while a section is open. lbl_menu
                // falls back to lblPword so there is a panel to walk before any submenu has been
                // clicked.
                if (lbl_menu == null)
                    lbl_menu = lblPword;

                // Each label in lbl_menu's panel gets a white 36-pixel cell with a one-pixel grey
                // line below it at y = label top + panel top + 61. The marked row at PointFun is
                // then painted light blue over its cell.
                foreach (Label lb in lbl_menu.Parent.Controls)
                {
                    int y = lb.Top + lb.Parent.Top + 61;
                    clr = Color.FromArgb(255, 255, 255);
                    g.FillRectangle(new SolidBrush(clr), drawrect(new Point(0, y), new Point(3, y + 36)));
                    clr = Color.FromArgb(236, 236, 236);
                    g.FillRectangle(new SolidBrush(clr), drawrect(new Point(0, y + 36), new Point(3, y + 37)));
                }
                clr = Color.FromArgb(216, 236, 254);
                g.FillRectangle(new SolidBrush(clr), drawrect(PointFun, new Point(3, PointFun.Y + 36)));
            }
            ////选中状态的菜单行绘制
            clr = Color.FromArgb(38, 143, 240);
            // pointMenu holds one point per main section, set by MenuSwitch_Click. Each point gets
            // a 40-pixel blue bar, matching the 40-pixel spacing used for the section buttons.
            foreach (Point pt in pointMenu)
            {
                g.FillRectangle(new SolidBrush(clr), drawrect(pt, new Point(3, pt.Y + 40)));
            }

            //进度条
            clr = Color.FromArgb(238, 238, 238);
            // Right 3-pixel strip: a grey block from y 61 to 101, a second block from 144 to 104
            // pixels above the bottom only while showFun is above 0, and a one-pixel divider at
            // Height - 104.
            g.FillRectangle(new SolidBrush(clr), drawrect(new Point(this.Width - 3, 61), new Point(this.Width, 101)));
            if (showFun > 0)
            {
                g.FillRectangle(new SolidBrush(clr), drawrect(new Point(this.Width - 3, this.Height - 144), new Point(this.Width, this.Height - 104)));
            }

            clr = Color.FromArgb(210, 210, 210);
            g.FillRectangle(new SolidBrush(clr), drawrect(new Point(this.Width - 3, this.Height - 104), new Point(this.Width, this.Height - 103)));
            #endregion
        }
        /// <summary>
        /// Builds a rectangle with bpoint as its origin and the absolute differences as width and
        /// height. The origin stays at bpoint even if epoint lies left of or above it. For example,
        /// (0, 61) and (3, 101) give X 0, Y 61, width 3, height 40.
        /// </summary>
        private Rectangle drawrect(Point bpoint, Point epoint)
        {
            return new Rectangle(bpoint.X, bpoint.Y, Math.Abs(epoint.X - bpoint.X), Math.Abs(epoint.Y - bpoint.Y));
        }
        #endregion

        #region 使用系统浏览器打开地址
        /// <summary>
        /// Opens one of five pages in the default browser, chosen by key; any other key does
        /// nothing. In each case, if starting the address directly throws, the address is retried
        /// through iexplore.exe. The qq and galvitia addresses carry the current version, setup
        /// name and machine code as path segments, but galvitia's retry uses the address without
        /// them.
        /// </summary>
        public void visitHttpAddress(string httpType)
        {
            switch (httpType)
            {
                case "qq":
                    try
                    {
                        //使用系统浏览器打开地址
                        System.Diagnostics.Process.Start("http://pdf.converter.example/v6/pdf2word/qq/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode + "");
                    }
                    catch
                    {
                        System.Diagnostics.Process.Start("iexplore.exe", "http://pdf.converter.example/v6/pdf2word/qq/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode + "");
                    }
                    break;
                case "buy":
                    // buy opens its page only while the program is unregistered; once registered
                    // the key does nothing.
                    if (!Program.appIsReg)
                    {
                        try
                        {
                            //使用系统浏览器打开地址
                            System.Diagnostics.Process.Start("http://pdf.converter.example/v6/pdf2word/buy/");
                        }
                        catch
                        {
                            System.Diagnostics.Process.Start("iexplore.exe", "http://pdf.converter.example/v6/pdf2word/buy/");
                        }
                    }
                    break;
                case "jiaocheng":
                    try
                    {
                        //使用系统浏览器打开地址
                        System.Diagnostics.Process.Start("http://pdf.converter.example/v6/pdf2word/jiaocheng/");
                    }
                    catch
                    {
                        System.Diagnostics.Process.Start("iexplore.exe", "http://pdf.converter.example/v6/pdf2word/jiaocheng/");
                    }
                    break;
                case "guanyu":
                    try
                    {
                        //使用系统浏览器打开地址
                        System.Diagnostics.Process.Start("http://pdf.converter.example/v6/pdf2word/about/");
                    }
                    catch
                    {
                        System.Diagnostics.Process.Start("iexplore.exe", "http://pdf.converter.example/v6/pdf2word/about/");
                    }
                    break;
                case "galvitia":
                    try
                    {
                        System.Diagnostics.Process.Start("http://pdf.converter.example/v6/pdf2word/home/" + Program.httpVersionCurrent + "/" + Program.setupName + "/" + Program.httpMachineCode + "");
                    }
                    catch
                    {
                        System.Diagnostics.Process.Start("iexplore.exe", "http://pdf.converter.example/v6/pdf2word/home/");
                    }
                    break;
            }
        }
        #endregion

        #region 主菜单主按钮事件
        /// <summary>
        /// Opens or closes a main menu section, and does nothing while any file conversion is
        /// unfinished. Each dictionary value is a comma list, read here as [0] panel name, [1] slot
        /// index and [3] default submenu label name.
        /// </summary>
        private void MenuSwitch_Click(object sender, MouseEventArgs e)
        {
            if (lviewFile.IsAllFinished)
            {
                #region MyRegion
                Dictionary<string, string> dicUthumb = new Dictionary<string, string>();
                //ucpnb是uc,pnl是panel,还有个字段是lbl每个外层panel的高
                dicUthumb.Add("ucpnbPdf", "pnlPdf,0,222,lblPword");
                dicUthumb.Add("ucpnbPicOther", "pnlOther,1,148,lblOimg");
                dicUthumb.Add("ucpnbPdfps", "pnlPdfps,2,185,lblPSsplit");
                dicUthumb.Add("ucpnbEbook", "pnlEbook,3,185,lblEpdf");
                dicUthumb.Add("ucpnbCaj", "pnlCAJ,4,37,lblCword");

                //创建变量
                ucPicNavigationBar ucnavigation = sender as ucPicNavigationBar;
                bool isNeedDownload = false; //是否需要需要检验

                //判断是否为已知的导航控件
                if (dicUthumb.ContainsKey(ucnavigation.Name))
                {
                    //获取点控件下的面板
                    string[] key = dicUthumb[ucnavigation.Name].Split(',');
                    // Only direct children of the navigation bar's parent are searched, so each
                    // panel has to be a sibling of its bar.
                    Control[] controlRes = ucnavigation.Parent.Controls.Find(key[0], false);
                    //有控件时
                    if (controlRes.Length != 0)
                    {
                        Panel pnlCurrent = (Panel)controlRes[0];
                        // A hidden panel is opened and every other section is closed. An entry
                        // handled before the clicked one stays at index*40, and one handled after
                        // it is pushed down by the opened panel's height. With pnlOther 148 pixels
                        // high, clicking ucpnbPicOther puts it at 40 and its panel at 80, and
                        // ucpnbPdfps, if reached afterwards, lands at 2*40 + 148 = 228.
                        if (!pnlCurrent.Visible)   //点击的控件没有显示时
                        {
                            int beforeExpandPnlHeight = 0;
                            foreach (var info in dicUthumb)
                            {
                                if (info.Key != ucnavigation.Name)  //在数据内的控件内遍历
                                {
                                    if (info.Value.Split(',')[0].Length > 0) //如果其中有存在面板的
                                    {
                                        //获取点击控件下的面板及其被控
                                        Control[] pnlRes = ucnavigation.Parent.Controls.Find(info.Value.Split(',')[0], false);
                                        Control[] ucmenusRes = ucnavigation.Parent.Controls.Find(info.Key, false);
                                        // index is the section's slot, and the buttons sit 40
                                        // pixels apart within their parent.
                                        int index = int.Parse(info.Value.Split(',')[1]);
                                        //判断有控件时
                                        if (pnlRes.Length != 0 && ucmenusRes.Length != 0)
                                        {
                                            ucPicNavigationBar ucmenus = (ucPicNavigationBar)ucmenusRes[0];
                                            pnlRes[0].Visible = false;
                                            // pointMenu gets the same top plus 61, so OnPaint's
                                            // blue bar lines up with the moved button in form
                                            // coordinates.
                                            int height = index * 40 + beforeExpandPnlHeight;
                                            ucmenus.Top = height;
                                            ucmenus.rtnImage = ZalviTra.WinForm.Properties.Resources.arrow_contract;
                                            pointMenu[index] = new Point(0, height + 61);//每在一次点击菜单导航重新进行绘制
                                        }
                                    }
                                    else  //外面的功能button
                                    {
                                        // An entry with an empty panel name is treated as a plain
                                        // button: it is moved, but nothing is hidden and its arrow
                                        // image is not changed.
                                        Control ucmenus = ucnavigation.Parent.Controls.Find(info.Key, false)[0];
                                        int index = int.Parse(info.Value.Split(',')[1]);
                                        ucmenus.Top = index * 40 + beforeExpandPnlHeight;
                                        pointMenu[index] = new Point(0, index * 40 + beforeExpandPnlHeight + 61);
                                    }
                                }
                                else
                                {
                                    int index = int.Parse(key[1]); //控件位置
                                    pointMenu[index] = new Point(0, index * 40 + 61); //记录面板
                                    // Setting beforeExpandPnlHeight here is what shifts every
                                    // entry handled after this one below the opened panel.
                                    beforeExpandPnlHeight = pnlCurrent.Height;
                                    pnlCurrent.Visible = true;
                                    // The opened panel sits one 40-pixel slot below its button:
                                    // for index 1 the button is at 40 and the panel at 80.
                                    // PointFun marks the panel's first row at 80 + 61 = 141.
                                    pnlCurrent.Top = (index + 1) * 40; //显示面板
                                    ucnavigation.Top = index * 40;      //控件的位置是因为面板在展开
                                    ucnavigation.rtnImage = ZalviTra.WinForm.Properties.Resources.arrow_expand;
                                    PointFun = new Point(0, (index + 1) * 40 + 61);    //每在一次点击菜单导航重新进行绘制


                                    string currentfunname = info.Value.Split(',')[3];  //变更默认控件,btn左边的离开点击等事件要根据这个进行下一步

                                    // If this same section was just closed with a submenu
                                    // selected, that submenu comes back from strmenuName_Fun and
                                    // the saved pair is cleared. Otherwise the dictionary's
                                    // default label is highlighted, its siblings are reset, and it
                                    // becomes lbl_menu.
                                    if (strmenuName != ucnavigation.Name || string.IsNullOrEmpty(strmenuName_Fun))
                                    {
                                        //对变彩面板菜单键值文字颜色进行编辑
                                        foreach (Control ctrl in pnlCurrent.Controls)
                                        {
                                            if (ctrl.Name != currentfunname)
                                            {
                                                ctrl.BackColor = Color.FromArgb(255, 255, 255);
                                                ctrl.ForeColor = Color.FromArgb(51, 51, 51);
                                            }
                                            else
                                            {
                                                ctrl.BackColor = Color.FromArgb(216, 236, 254);
                                                ctrl.ForeColor = Color.FromArgb(0, 122, 243);
                                                lbl_menu = (Label)ctrl;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        currentfunname = strmenuName_Fun;
                                        strmenuName = "";
                                        strmenuName_Fun = "";   //设置为空
                                    }
                                    //获取默认showFun、isNeedDownload、format
                                    Fconstant.GetFunMenuFormat(currentfunname, ref showFun, ref isNeedDownload, ref format);
                                    // FuncName keeps the chosen function for the other handlers,
                                    // and showUserDefine then applies showFun to the parameter
                                    // panels and the list height.
                                    FuncName = currentfunname;
                                    showUserDefine(showFun);
                                }
                            }
                        }
                        else   //点击的是显示的面板
                        {
                            strmenuName = ucnavigation.Name;
                            strmenuName_Fun = FuncName;    //存储当前的主菜单和当前主菜单内子菜单，用于关闭时返回,在代表顶点
                            // Closing resets every section, including the clicked one, to index*40
                            // with the contract arrow. PointFun at (0, 0) then turns off the row
                            // cells in OnPaint.
                            foreach (var info in dicUthumb)
                            {
                                Control[] pnlRes = ucnavigation.Parent.Controls.Find(info.Value.Split(',')[0], false);
                                Control[] ucmenusRes = ucnavigation.Parent.Controls.Find(info.Key, false);
                                int index = int.Parse(info.Value.Split(',')[1]);

                                ucPicNavigationBar ucmenus = (ucPicNavigationBar)ucmenusRes[0];
                                pnlRes[0].Visible = false;
                                ucmenus.Top = index * 40;
                                ucmenus.rtnImage = ZalviTra.WinForm.Properties.Resources.arrow_contract;
                                pointMenu[index] = new Point(0, index * 40 + 61);//每在一次点击菜单导航重新进行绘制
                            }
                            PointFun = new Point(0, 0);
                        }
                    }
                    // Only the 3-pixel left strip is repainted, since that is where the section
                    // bars and row marks are drawn.
                    Invalidate(Rectangle.FromLTRB(0, 0, 3, this.Height));
                }
                // isNeedDownload can only become true on the opening path. In that case both edge
                // strips are repainted and the plug-in check runs.
                if (isNeedDownload)
                {
                    Invalidate(Rectangle.FromLTRB(0, 0, 3, this.Height));
                    // FromLTRB takes left, top, right, bottom: the 3-pixel strip at the right edge.
                    Invalidate(Rectangle.FromLTRB(this.Width - 3, 0, this.Width, this.Height));
                    //显示下载插件
                    downloadEbookCore();

                }
                #endregion
            }
        }
        /// <summary>
        /// 二级菜单按钮事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuFunc_Click(object sender, MouseEventArgs e)
        {
            // Selects a submenu label, and does nothing while a conversion is unfinished.
            // lblCfanyi and lblCocr only open a web page, retried through iexplore.exe on failure,
            // and change no selection state.
            if (lviewFile.IsAllFinished)
            {
                lbl_menu = (Label)sender;
                if (lbl_menu.Name == "lblCfanyi")
                {
                    try
                    {
                        System.Diagnostics.Process.Start("http://www.pdftools.example/");
                    }
                    catch { System.Diagnostics.Process.Start("iexplore.exe", "http://www.pdftools.example/"); }
                }
                else if (lbl_menu.Name == "lblCocr")
                {
                    try
                    {
                        System.Diagnostics.Process.Start("http://www.pdftools.example/");
                    }
                    catch { System.Diagnostics.Process.Start("iexplore.exe", "http://www.pdftools.example/"); }
                }
                else
                {

                    // The clicked label's own background is reset first and then recolored by the
                    // sibling loop below.
                    lbl_menu.BackColor = Color.FromArgb(255, 255, 255);
                    FuncName = lbl_menu.Name; //ctlconvertsetting中要用到


                    // str_pnlmenu names the panel that held the previous selection. Its labels are
                    // reset before the new parent is stored in str_pnlmenu, so moving the
                    // selection to another panel leaves no highlight behind in the old one.
                    Control[] contain = splitconMain.Panel1.Controls.Find(str_pnlmenu, false);
                    foreach (Control ctrl in contain[0].Controls)
                    {
                        ctrl.BackColor = Color.FromArgb(255, 255, 255);
                        ctrl.ForeColor = Color.FromArgb(51, 51, 51);
                    }
                    str_pnlmenu = lbl_menu.Parent.Name;


                    //变更菜单按钮的颜色设置(不包含关闭变成扩张按钮菜单键值文字颜色)
                    foreach (Control ctrl in lbl_menu.Parent.Controls)
                    {
                        if (ctrl.Name != FuncName)
                        {
                            ctrl.BackColor = Color.FromArgb(255, 255, 255);
                            ctrl.ForeColor = Color.FromArgb(51, 51, 51);
                        }
                        else
                        {
                            ctrl.BackColor = Color.FromArgb(216, 236, 254);
                            ctrl.ForeColor = Color.FromArgb(0, 122, 243);
                            // PointFun is set to the selected row in form coordinates: the label's
                            // Y plus the panel's top plus 61.
                            PointFun = new Point(0, ctrl.Location.Y + 61 + ctrl.Parent.Top);
                        }
                    }

                    bool isDown = false;
                    //获取默认showFun、isNeedDownload、format
                    Fconstant.GetFunMenuFormat(FuncName, ref showFun, ref isDown, ref format);
                    // When the function needs the plug-in, only the download check runs. The
                    // panels stay as they were and no repaint is requested here.
                    if (isDown)
                    {
                        //显示下载插件
                        downloadEbookCore();
                    }
                    else
                    {
                        showUserDefine(showFun);  //显示隐藏已转护进度条
                        Invalidate();
                    }
                }
            }
        }
        /// <summary>
        /// 菜单按钮 鼠标悬停
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MenuFunc_Hover(object sender, EventArgs e)
        {
            // Hover shades the label and moves pnlFilllbl onto the same row in form coordinates.
            // The selected label, FuncName, is skipped so its highlight is kept.
            Label lbl = (Label)sender;
            if (lbl.Name != FuncName)
            {
                lbl.BackColor = Color.FromArgb(216, 236, 254);
                pnlFilllbl.Location = new Point(0, lbl.Top + 61 + lbl.Parent.Top);
                pnlFilllbl.Visible = true;
            }
        }
        private void MenuFunc_Leave(object sender, EventArgs e)
        {
            // Leaving undoes the hover for any label except the selected one.
            if (((Control)sender).Name != FuncName)
            {
                ((Control)sender).BackColor = Color.FromArgb(255, 255, 255);
                pnlFilllbl.Visible = false;
            }
        }


        /// <summary>
        /// 根据不同的选择进行导航设置
        /// </summary>
        /// <param name="itemSelect"></param>
        private void showUserDefine(int itemSelect)
        {
            // showFun 1 shows the parameter strip with pnlPdfword, 2 shows it with pnlImgPdf, and
            // any other value hides all three panels. lviewFile shrinks by 40 only when the strip
            // goes from hidden to shown, and grows by 40 only when it goes from shown to hidden.
            // So calling with 1 twice changes the height once, and switching from 1 to 2 leaves it
            // unchanged. Exceptions are discarded.
            try
            {
                int originalValue = lviewFile.Height;
                bool hasShowFun = false;

                if (pnlCParameter.Visible == true)
                {
                    hasShowFun = true;
                }

                switch (itemSelect)
                {
                    case 0:
                        pnlCParameter.Visible = false;
                        pnlImgPdf.Visible = false;
                        pnlPdfword.Visible = false;
                        if (hasShowFun)
                        {
                            lviewFile.Height += 40;
                        }
                        break;
                    case 1:
                        pnlCParameter.Visible = true;
                        pnlImgPdf.Visible = false;
                        pnlPdfword.Visible = true;
                        if (!hasShowFun)
                        {
                            lviewFile.Height -= 40;
                        }
                        break;
                    case 2:
                        pnlCParameter.Visible = true;
                        pnlImgPdf.Visible = true;
                        pnlPdfword.Visible = false;
                        if (!hasShowFun)
                        {
                            lviewFile.Height -= 40;
                        }
                        break;

                    default:
                        pnlCParameter.Visible = false;
                        pnlImgPdf.Visible = false;
                        pnlPdfword.Visible = false;
                        if (hasShowFun)
                        {
                            lviewFile.Height += 40;
                        }
                        break;
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 电子书自动化操作
        /// </summary>
        public void downloadEbookCore()
        {
            // Checks for a converter executable at a fixed path. Only when it is missing is
            // frmDownloadTip shown modally, given the download address and target file, with
            // ifUnzip set and ifRun cleared. The using block disposes the dialog after it closes.
            string downloadURL = "http://www.pdftools.example/";
            string hasFile = "C:\\Calibre2\\ebook-convert.exe";
            if (!File.Exists(hasFile))
            {
                using (frmDownloadTip dialog = new frmDownloadTip()
                {
                    StartPosition = FormStartPosition.CenterParent,
                    urlDownload = downloadURL,
                    softName = "eBookAutoExtract",
                    ifRandom = true,
                    ifUnzip = true,
                    ifRun = false,
                    hasFile = hasFile
                })
                {
                    dialog.ShowDialog();
                }
            }
        }

        #endregion

        #region listview
        public void UpdateProcess(TempClass info)
        {
            // Worker threads call this method. The update is posted asynchronously to syncContext,
            // so SetProcess touches lviewFile on that context's thread. Negative indices are
            // dropped here and again in SetProcess.
            if (info.index >= 0)
            {
                syncContext.Post(new SendOrPostCallback(SetProcess), info);
            }
        }
        private void SetProcess(object obj)
        {
            TempClass info = (TempClass)obj;
            if (info.index >= 0)
            {
                lviewFile.SetStausPV(info.index, info.cur);
            }
        }
        public void SetThreeButtonValidate(bool xValidate)
        {
            #region
            // The clear-list picture, panel and label are enabled or disabled together.
            picClearList.Enabled = xValidate;
            pnlClearList.Enabled = xValidate;
            lblClearListTxt.Enabled = xValidate;

            if (xValidate)
            {
                pnlClearList.Enabled = true;
                picClearList.Enabled = true;
                // The old background image is disposed before clearlist01.png is loaded from
                // spathicon, so each enable releases the previous bitmap.
                picClearList.BackgroundImage.Dispose();
                picClearList.BackgroundImage = System.Drawing.Image.FromFile(spathicon + "clearlist01.png");
                pnlClearList.Enabled = true;
                lblClearListTxt.Enabled = true;
                this.ucAnimation_StartConvert1.Visible = false;
            }
            else
            {
                picClearList.Enabled = false;
                pnlClearList.Enabled = false;
                lblClearListTxt.Enabled = false;
                // When disabling, the convert animation shows only if the list has items and work
                // remains, either as unfinished items or as queued files.
                if (lviewFile.Items.Count > 0 && (!lviewFile.IsAllFinished || fileQueue.Count > 0))
                {
                    this.ucAnimation_StartConvert1.Visible = true;
                }
                else
                {
                    this.ucAnimation_StartConvert1.Visible = false;
                }
            }
            #endregion
        }

        /// <summary>
        /// 文件操作
        /// </summary>
        /// <param name="index"></param>
        private void lviewFile_OnDeleteButtonClicked(int index)
        {
            // Deletion is refused while a merge is running, meaning lblPSmerge, or lblOimg with
            // rbtnMergeY checked, while the convert animation is visible.
            if (!((FuncName == "lblPSmerge" || (FuncName == "lblOimg" && rbtnMergeY.Checked)) && ucAnimation_StartConvert1.Visible))
            {
                if (index >= 0)
                {
                    ItemInfomation info = (ItemInfomation)lviewFile.Items[index].Tag;
                    // The stored page range and the page box are cleared for the file being
                    // removed.
                    info.pageRangeSave = "";
                    uctblPage.Text = "";

                    // The file's full path is the key in both diclst and dicThreadManagement, and
                    // its entries are dropped from both.
                    diclst.Remove(info.FileFullPath);

                    if (dicThreadManagement.Count > 0 && dicThreadManagement.ContainsKey(info.FileFullPath))
                    {
                        dicThreadManagement.Remove(info.FileFullPath);
                        if (diclst.ContainsKey(info.FileFullPath))
                        {
                            diclst.Remove(info.FileFullPath);
                        }
                    }
                    // Queue has no remove-by-item, so the queue is rebuilt from a list without
                    // this item, and the rest keep their order.
                    if (fileQueue.Contains(lviewFile.Items[index]))
                    {
                        List<ListViewItem> list = new List<ListViewItem>(fileQueue.ToArray());
                        list.Remove(lviewFile.Items[index]);
                        fileQueue = new Queue<ListViewItem>(list);
                    }
                    lviewFile.RemoveFile(index);
                    int cpuNum = cpuNumber;
                    // Refilling the worker slots: the loop body runs at most once, because
                    // hasWhile is set inside it and tested in the condition. It runs only while
                    // files are queued and fewer than cpuNumber conversions are active. Each slot
                    // whose thread is Stopped, Aborted or Unstarted gets a new background
                    // WorkThread, started with its slot number.
                    while (!hasWhile && fileQueue.Count > 0 && cpuNum > lviewFile.convertNum && lviewFile.convertNum >= 0 && lviewFile.Items.Count > 0)
                    {
                        hasWhile = true;
                        for (int j = 0; j < cpuNum; j++)
                        {
                            if (thread[j].ThreadState == System.Threading.ThreadState.Stopped || thread[j].ThreadState == System.Threading.ThreadState.Aborted || thread[j].ThreadState == System.Threading.ThreadState.Unstarted)
                            {
                                thread[j] = new Thread(new ParameterizedThreadStart(WorkThread));
                                thread[j].IsBackground = true;
                                thread[j].Start(j);
                            }
                        }
                    }
                    // hasWhile is cleared afterwards so the next deletion can refill the slots
                    // again.
                    hasWhile = false;

                    // With nothing running or queued, the clear-list controls are re-enabled and
                    // the animation hidden, the same way SetThreeButtonValidate(true) does it.
                    if (lviewFile.IsAllFinished && fileQueue.Count < 1)
                    {
                        picClearList.Enabled = true;
                        picClearList.BackgroundImage.Dispose();
                        picClearList.BackgroundImage = System.Drawing.Image.FromFile(spathicon + "clearlist01.png");
                        pnlClearList.Enabled = true;
                        lblClearListTxt.Enabled = true;
                        this.ucAnimation_StartConvert1.Visible = false;
                    }

                    backGroundShowHide();

                    SetListView_Width();
                }
            }
        }

        /// <summary>
        /// 打开文件夹
        /// </summary>
        /// <param name="index"></param>
        private void lviewFile_OnOpenDirectoryButtonClicked(int index)
        {
            ItemInfomation info = (ItemInfomation)lviewFile.Items[index].Tag;

            string path = info.FileFullPath;

            // A finished item with no error points at its converted output; any other item points
            // at its source file.
            if (info.Status == StatusType.Done && !info.HasError)
            {
                path = info.FileFullConvertPath;
            }

            try
            {
                // Explorer with /e,/select opens the containing folder with the file selected. The
                // path is wrapped in quotes so spaces stay part of it. Launch failures are
                // ignored.
                System.Diagnostics.Process.Start(new ProcessStartInfo("Explorer.exe")
                {
                    Arguments = @"/e,/select,""" + path + @""""
                });
            }
            catch
            {
                // 有时文件未保存打开时找不到
            }
        }

        /// <summary>
        /// 打开文件
        /// </summary>
        /// <param name="index"></param>
        private void lviewFile_OnOpenFileButtonClicked(int index)
        {
            ItemInfomation info = (ItemInfomation)lviewFile.Items[index].Tag;

            string path = info.FileFullPath;

            if (info.Status == StatusType.Done && !info.HasError)
            {
                path = info.FileFullConvertPath;
            }

            // A missing file shows MSG_09 and a failed launch shows MSG_29. Both texts are loaded
            // through GetINI for iniLanguage and this form's name.
            if (File.Exists(path))
            {
                try
                {
                    // Starting the path itself opens the file with its associated program.
                    System.Diagnostics.Process.Start(path);
                }
                catch
                {
                    MessageBox.Show(ZalviTra.bllBase.GetINI.Language_Load(iniLanguage, this.Name, "MSG_29"));
                }
            }
            else
            {
                MessageBox.Show(ZalviTra.bllBase.GetINI.Language_Load(iniLanguage, this.Name, "MSG_09"));
            }
        }
        #endregion
    }
}
