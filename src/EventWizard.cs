/*
 * Runs a multi-step wizard that loads a tracking unit's NVRAM settings into form controls, lets
 * the user step through them, and uploads the result. The constructor reads the unit's tracking
 * method from the global unit table. Load then either rebuilds the pages for units without a GPS
 * chip (three steps) or uses the standard four. Each page is a panel moved to (12,12) and made
 * visible, and btnNext_Click and btnBack_Click work out the current step from which page is
 * visible. Controls with a non-empty Tag are gathered by getAllControls and loaded or saved
 * through commonFunctions. Checkbox options are packed into a 32-bit trigger mask kept in txtTRIG,
 * and finishProcess uploads on a background worker before showing a summary.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

namespace Falcon_Profiler
{
    public class EventWizard : Form
    {
        private System.Windows.Forms.Label lblBoxSleepTime2;
        private System.Windows.Forms.Panel txtTrackingHeader;
        private System.Windows.Forms.TextBox txtSleepTime;
        private System.Windows.Forms.CheckBox chkBoxSleepTime;
        private System.Windows.Forms.CheckBox chkDirection;
        private System.Windows.Forms.CheckBox chkAltitide;
        private System.Windows.Forms.CheckBox chkSpeed;
        private System.Windows.Forms.CheckBox chkLatLang;
        private System.Windows.Forms.Button btnCancle;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.GroupBox grpBoxExtra;
        private System.Windows.Forms.CheckBox chkBoxAck;
        private System.Windows.Forms.TextBox txtAlarmSummary;
        private System.Windows.Forms.Label lblBeamSystem;
        private System.Windows.Forms.Button btnCopyClipboard;
        private System.Windows.Forms.GroupBox grpBox1RmtPolling;
        private System.Windows.Forms.CheckBox chkBoxRmtPolling;
        private System.Windows.Forms.Label lblSteps;
        private System.Windows.Forms.CheckBox chkCancelEmergency;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtEmergencyMsgHeader;
        private System.Windows.Forms.TextBox txtTrackingMsgHeader;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Panel panSMSdestCust;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSMSdestination;
        private System.Windows.Forms.Label lblSMSDestination;
        private System.Windows.Forms.CheckBox chkIOLoop;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkBeep1;
        private System.Windows.Forms.CheckBox chkSmsSbdAgree;
        private System.Windows.Forms.Panel panHeadings;
        private System.Windows.Forms.CheckBox chkBtnBeam;
        private System.Windows.Forms.Panel grpButtonPan;
        private System.Windows.Forms.RadioButton rdoCustom;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panSteps;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel grpBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.LinkLabel popTrackBtn;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel popupIgnON;
        private System.Windows.Forms.RadioButton chkBoxMovement;
        private System.Windows.Forms.Label lblMovement2;
        private System.Windows.Forms.Label lblBoxEmeMsg2;
        private System.Windows.Forms.TextBox txtMovement;
        private System.Windows.Forms.TextBox txtEmeMsgTime;
        private System.Windows.Forms.CheckBox chkBoxBtnPress;
        private System.Windows.Forms.CheckBox chkBoxEmeMsg;
        private System.Windows.Forms.Label lblBozPosRpt2;
        private System.Windows.Forms.TextBox txtPosMsgTime;
        private System.Windows.Forms.Panel panelIgnitionBox;
        private System.Windows.Forms.CheckBox chkBoxAccOn;
        private System.Windows.Forms.CheckBox chkBoxAccOff;
        private System.Windows.Forms.Panel grpBox3;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.LinkLabel linkLabel5;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.CheckBox chkBeep;
        private System.Windows.Forms.CheckBox chkBoxAVnotifications;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label lblMessageAccuracy2;
        private System.Windows.Forms.CheckBox chkBoxMessageAccuracy;
        private System.Windows.Forms.Label lblMessageAccuracy1;
        private System.Windows.Forms.ComboBox ddlMessageAccuracy;
        private System.Windows.Forms.Panel grpBox4;
        private System.Windows.Forms.Panel grpMsgItems;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel grpBoxSummary;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.CheckBox chkBoxPosRpt;
        /// <summary>
        /// Holds the trigger mask as decimal text. Its E4 tag puts it in the saved and loaded
        /// values, so wizardEquationChanges fills it before saveValue runs.
        /// </summary>
        private System.Windows.Forms.TextBox txtTRIG;
        private System.Windows.Forms.Panel grpBoxAdtionalInfo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLTO_status;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel grpBox5;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnShowRmtCmd;
        private System.Windows.Forms.Panel grpBox_400;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel_400_messageing;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Link passed to commonFunctions.saveTrackingSettings on the worker thread in
        /// finishProcess.
        /// </summary>
        private leoComms serialcomm = new leoComms();
        /// <summary>
        /// When true, Load skips the pages and uploads at once with the unused options cleared. It
        /// starts false.
        /// </summary>
        private bool facDefault = false;
        /// <summary>
        /// Comma-terminated list of enabled message numbers, rebuilt by finishProcess, for example
        /// "1,2,3,5,".
        /// </summary>
        private string proAlarmNum = "";
        private string firmwareNum = "";
        /// <summary>
        /// Newline-separated commands filled by saveTrackingSettings through its ref argument.
        /// btnShowRmtCmd_Click wraps each line for display.
        /// </summary>
        private string remoteCommands = "";
        /// <summary>
        /// The m in the "Step n of m" label. Load sets 3 for units without a GPS chip and 4
        /// otherwise.
        /// </summary>
        private int totalSteps = 4;

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when it holds anything, then lets Form dispose its
            // child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. Pages are placed far apart (grpBox3 at 663,12, grpBox5 at 1304,344), so
        /// after the constructor shrinks the form only the page moved to (12,12) is seen. Tag
        /// strings mark the controls whose values getAllControls hands to commonFunctions.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventWizard));
            this.lblBoxSleepTime2 = new System.Windows.Forms.Label();
            this.txtTrackingHeader = new System.Windows.Forms.Panel();
            this.chkIOLoop = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.grpBox1RmtPolling = new System.Windows.Forms.GroupBox();
            this.chkBoxRmtPolling = new System.Windows.Forms.CheckBox();
            this.grpBoxExtra = new System.Windows.Forms.GroupBox();
            this.chkBtnBeam = new System.Windows.Forms.CheckBox();
            this.lblBeamSystem = new System.Windows.Forms.Label();
            this.chkLatLang = new System.Windows.Forms.CheckBox();
            this.chkBeep1 = new System.Windows.Forms.CheckBox();
            this.chkBoxMovement = new System.Windows.Forms.RadioButton();
            this.chkSpeed = new System.Windows.Forms.CheckBox();
            this.lblMovement2 = new System.Windows.Forms.Label();
            this.chkBoxSleepTime = new System.Windows.Forms.CheckBox();
            this.chkDirection = new System.Windows.Forms.CheckBox();
            this.chkCancelEmergency = new System.Windows.Forms.CheckBox();
            this.txtMovement = new System.Windows.Forms.TextBox();
            this.chkAltitide = new System.Windows.Forms.CheckBox();
            this.txtSleepTime = new System.Windows.Forms.TextBox();
            this.chkBoxAck = new System.Windows.Forms.CheckBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtEmergencyMsgHeader = new System.Windows.Forms.TextBox();
            this.txtTrackingMsgHeader = new System.Windows.Forms.TextBox();
            this.btnCopyClipboard = new System.Windows.Forms.Button();
            this.txtAlarmSummary = new System.Windows.Forms.TextBox();
            this.btnCancle = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.lblSteps = new System.Windows.Forms.Label();
            this.panHeadings = new System.Windows.Forms.Panel();
            this.chkSmsSbdAgree = new System.Windows.Forms.CheckBox();
            this.panSMSdestCust = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSMSdestination = new System.Windows.Forms.TextBox();
            this.lblSMSDestination = new System.Windows.Forms.Label();
            this.grpButtonPan = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdoCustom = new System.Windows.Forms.RadioButton();
            this.txtTRIG = new System.Windows.Forms.TextBox();
            this.panSteps = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.grpBox2 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.chkBoxPosRpt = new System.Windows.Forms.CheckBox();
            this.popTrackBtn = new System.Windows.Forms.LinkLabel();
            this.label4 = new System.Windows.Forms.Label();
            this.popupIgnON = new System.Windows.Forms.LinkLabel();
            this.lblBoxEmeMsg2 = new System.Windows.Forms.Label();
            this.txtEmeMsgTime = new System.Windows.Forms.TextBox();
            this.chkBoxBtnPress = new System.Windows.Forms.CheckBox();
            this.chkBoxEmeMsg = new System.Windows.Forms.CheckBox();
            this.lblBozPosRpt2 = new System.Windows.Forms.Label();
            this.txtPosMsgTime = new System.Windows.Forms.TextBox();
            this.panelIgnitionBox = new System.Windows.Forms.Panel();
            this.chkBoxAccOn = new System.Windows.Forms.CheckBox();
            this.chkBoxAccOff = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.grpBox3 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.lblMessageAccuracy2 = new System.Windows.Forms.Label();
            this.chkBoxMessageAccuracy = new System.Windows.Forms.CheckBox();
            this.lblMessageAccuracy1 = new System.Windows.Forms.Label();
            this.ddlMessageAccuracy = new System.Windows.Forms.ComboBox();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.linkLabel5 = new System.Windows.Forms.LinkLabel();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.chkBeep = new System.Windows.Forms.CheckBox();
            this.chkBoxAVnotifications = new System.Windows.Forms.CheckBox();
            this.label10 = new System.Windows.Forms.Label();
            this.grpBox4 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.grpMsgItems = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.grpBoxSummary = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnShowRmtCmd = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.grpBoxAdtionalInfo = new System.Windows.Forms.Panel();
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.txtLTO_status = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.grpBox5 = new System.Windows.Forms.Panel();
            this.grpBox_400 = new System.Windows.Forms.Panel();
            this.panel_400_messageing = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.grpBox1RmtPolling.SuspendLayout();
            this.grpBoxExtra.SuspendLayout();
            this.panHeadings.SuspendLayout();
            this.panSMSdestCust.SuspendLayout();
            this.grpButtonPan.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panSteps.SuspendLayout();
            this.panel5.SuspendLayout();
            this.grpBox2.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panelIgnitionBox.SuspendLayout();
            this.grpBox3.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel10.SuspendLayout();
            this.grpBox4.SuspendLayout();
            this.grpMsgItems.SuspendLayout();
            this.panel12.SuspendLayout();
            this.grpBoxSummary.SuspendLayout();
            this.panel7.SuspendLayout();
            this.grpBoxAdtionalInfo.SuspendLayout();
            this.grpBox5.SuspendLayout();
            this.grpBox_400.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBoxSleepTime2
            // 
            this.lblBoxSleepTime2.AutoSize = true;
            this.lblBoxSleepTime2.Enabled = false;
            this.lblBoxSleepTime2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBoxSleepTime2.Location = new System.Drawing.Point(188, 27);
            this.lblBoxSleepTime2.Name = "lblBoxSleepTime2";
            this.lblBoxSleepTime2.Size = new System.Drawing.Size(229, 13);
            this.lblBoxSleepTime2.TabIndex = 10;
            this.lblBoxSleepTime2.Text = "(1-10080) minutes after Ignition (Acc) goes OFF";
            this.lblBoxSleepTime2.Visible = false;
            // 
            // txtTrackingHeader
            // 
            this.txtTrackingHeader.BackColor = System.Drawing.Color.Transparent;
            this.txtTrackingHeader.BackgroundImage = global::Falcon_Profiler.Properties.Resources.Background_Empty;
            this.txtTrackingHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.txtTrackingHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTrackingHeader.Location = new System.Drawing.Point(1211, 276);
            this.txtTrackingHeader.Name = "txtTrackingHeader";
            this.txtTrackingHeader.Size = new System.Drawing.Size(53, 51);
            this.txtTrackingHeader.TabIndex = 26;
            // 
            // chkIOLoop
            // 
            this.chkIOLoop.AutoSize = true;
            this.chkIOLoop.Checked = true;
            this.chkIOLoop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkIOLoop.Location = new System.Drawing.Point(8, 56);
            this.chkIOLoop.Name = "chkIOLoop";
            this.chkIOLoop.Size = new System.Drawing.Size(403, 17);
            this.chkIOLoop.TabIndex = 0;
            this.chkIOLoop.Tag = "";
            this.chkIOLoop.Text = "Activate emergency mode when the alarm/alert (instant message) loop is broken";
            this.chkIOLoop.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(6, 77);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(362, 31);
            this.label6.TabIndex = 11;
            this.label6.Text = "The accuracy of this distance will vary depending on the units location around th" +
                "rowIndex globe and should be used as a guide only";
            // 
            // grpBox1RmtPolling
            // 
            this.grpBox1RmtPolling.Controls.Add(this.chkBoxRmtPolling);
            this.grpBox1RmtPolling.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBox1RmtPolling.Location = new System.Drawing.Point(391, 66);
            this.grpBox1RmtPolling.Name = "grpBox1RmtPolling";
            this.grpBox1RmtPolling.Size = new System.Drawing.Size(204, 59);
            this.grpBox1RmtPolling.TabIndex = 12;
            this.grpBox1RmtPolling.TabStop = false;
            this.grpBox1RmtPolling.Text = "Remote Polling";
            // 
            // chkBoxRmtPolling
            // 
            this.chkBoxRmtPolling.AutoSize = true;
            this.chkBoxRmtPolling.Checked = true;
            this.chkBoxRmtPolling.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxRmtPolling.Location = new System.Drawing.Point(40, 25);
            this.chkBoxRmtPolling.Name = "chkBoxRmtPolling";
            this.chkBoxRmtPolling.Size = new System.Drawing.Size(119, 17);
            this.chkBoxRmtPolling.TabIndex = 0;
            this.chkBoxRmtPolling.Text = "Allow remote polling";
            this.chkBoxRmtPolling.UseVisualStyleBackColor = true;
            // 
            // grpBoxExtra
            // 
            this.grpBoxExtra.BackColor = System.Drawing.Color.Transparent;
            this.grpBoxExtra.Controls.Add(this.lblBoxSleepTime2);
            this.grpBoxExtra.Controls.Add(this.chkBtnBeam);
            this.grpBoxExtra.Controls.Add(this.lblBeamSystem);
            this.grpBoxExtra.Controls.Add(this.label6);
            this.grpBoxExtra.Controls.Add(this.grpBox1RmtPolling);
            this.grpBoxExtra.Controls.Add(this.chkLatLang);
            this.grpBoxExtra.Controls.Add(this.chkBeep1);
            this.grpBoxExtra.Controls.Add(this.chkBoxMovement);
            this.grpBoxExtra.Controls.Add(this.chkSpeed);
            this.grpBoxExtra.Controls.Add(this.lblMovement2);
            this.grpBoxExtra.Controls.Add(this.chkBoxSleepTime);
            this.grpBoxExtra.Controls.Add(this.chkDirection);
            this.grpBoxExtra.Controls.Add(this.chkCancelEmergency);
            this.grpBoxExtra.Controls.Add(this.txtMovement);
            this.grpBoxExtra.Controls.Add(this.chkAltitide);
            this.grpBoxExtra.Controls.Add(this.txtSleepTime);
            this.grpBoxExtra.Controls.Add(this.chkBoxAck);
            this.grpBoxExtra.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grpBoxExtra.Location = new System.Drawing.Point(1946, 344);
            this.grpBoxExtra.Name = "grpBoxExtra";
            this.grpBoxExtra.Size = new System.Drawing.Size(601, 251);
            this.grpBoxExtra.TabIndex = 27;
            this.grpBoxExtra.TabStop = false;
            this.grpBoxExtra.Text = "Emergency messages and time intervals";
            this.grpBoxExtra.Visible = false;
            // 
            // chkBtnBeam
            // 
            this.chkBtnBeam.AutoSize = true;
            this.chkBtnBeam.Checked = true;
            this.chkBtnBeam.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBtnBeam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBtnBeam.Location = new System.Drawing.Point(227, 169);
            this.chkBtnBeam.Name = "chkBtnBeam";
            this.chkBtnBeam.Size = new System.Drawing.Size(107, 17);
            this.chkBtnBeam.TabIndex = 44;
            this.chkBtnBeam.Tag = "what1|1|174";
            this.chkBtnBeam.Text = "Alarm Information";
            this.chkBtnBeam.UseVisualStyleBackColor = true;
            // 
            // lblBeamSystem
            // 
            this.lblBeamSystem.AutoSize = true;
            this.lblBeamSystem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBeamSystem.Location = new System.Drawing.Point(237, 191);
            this.lblBeamSystem.Name = "lblBeamSystem";
            this.lblBeamSystem.Size = new System.Drawing.Size(172, 26);
            this.lblBeamSystem.TabIndex = 39;
            this.lblBeamSystem.Tag = "what1|1|174";
            this.lblBeamSystem.Text = "(Alarm Number, UNIX Format Time \r\nand Sequence Number)";
            // 
            // chkLatLang
            // 
            this.chkLatLang.AutoSize = true;
            this.chkLatLang.Checked = true;
            this.chkLatLang.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLatLang.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkLatLang.Location = new System.Drawing.Point(227, 225);
            this.chkLatLang.Name = "chkLatLang";
            this.chkLatLang.Size = new System.Drawing.Size(171, 17);
            this.chkLatLang.TabIndex = 0;
            this.chkLatLang.Tag = "what2|16|180";
            this.chkLatLang.Text = "Lat and Long (+HHH.HHHHH)";
            this.chkLatLang.UseVisualStyleBackColor = true;
            // 
            // chkBeep1
            // 
            this.chkBeep1.AutoSize = true;
            this.chkBeep1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBeep1.Location = new System.Drawing.Point(455, 19);
            this.chkBeep1.Name = "chkBeep1";
            this.chkBeep1.Size = new System.Drawing.Size(51, 17);
            this.chkBeep1.TabIndex = 52;
            this.chkBeep1.Text = "Beep";
            this.chkBeep1.UseVisualStyleBackColor = true;
            // 
            // chkBoxMovement
            // 
            this.chkBoxMovement.AutoSize = true;
            this.chkBoxMovement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoxMovement.Location = new System.Drawing.Point(9, 108);
            this.chkBoxMovement.Name = "chkBoxMovement";
            this.chkBoxMovement.Size = new System.Drawing.Size(296, 17);
            this.chkBoxMovement.TabIndex = 38;
            this.chkBoxMovement.Text = "Send a tracking message when the unit moves more than";
            this.chkBoxMovement.UseVisualStyleBackColor = true;
            // 
            // chkSpeed
            // 
            this.chkSpeed.AutoSize = true;
            this.chkSpeed.Checked = true;
            this.chkSpeed.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSpeed.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSpeed.Location = new System.Drawing.Point(415, 169);
            this.chkSpeed.Name = "chkSpeed";
            this.chkSpeed.Size = new System.Drawing.Size(139, 17);
            this.chkSpeed.TabIndex = 3;
            this.chkSpeed.Tag = "gps|16|210";
            this.chkSpeed.Text = "Speed (meters per hour)";
            this.chkSpeed.UseVisualStyleBackColor = true;
            // 
            // lblMovement2
            // 
            this.lblMovement2.AutoSize = true;
            this.lblMovement2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMovement2.Location = new System.Drawing.Point(360, 110);
            this.lblMovement2.Name = "lblMovement2";
            this.lblMovement2.Size = new System.Drawing.Size(64, 13);
            this.lblMovement2.TabIndex = 39;
            this.lblMovement2.Text = "(1 - 100) Km";
            // 
            // chkBoxSleepTime
            // 
            this.chkBoxSleepTime.AutoSize = true;
            this.chkBoxSleepTime.Enabled = false;
            this.chkBoxSleepTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoxSleepTime.Location = new System.Drawing.Point(9, 26);
            this.chkBoxSleepTime.Name = "chkBoxSleepTime";
            this.chkBoxSleepTime.Size = new System.Drawing.Size(125, 17);
            this.chkBoxSleepTime.TabIndex = 4;
            this.chkBoxSleepTime.Text = "Activate sleep mode,";
            this.chkBoxSleepTime.UseVisualStyleBackColor = true;
            this.chkBoxSleepTime.Visible = false;
            // 
            // chkDirection
            // 
            this.chkDirection.AutoSize = true;
            this.chkDirection.Checked = true;
            this.chkDirection.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkDirection.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkDirection.Location = new System.Drawing.Point(415, 225);
            this.chkDirection.Name = "chkDirection";
            this.chkDirection.Size = new System.Drawing.Size(115, 17);
            this.chkDirection.TabIndex = 5;
            this.chkDirection.Tag = "gps|64|230";
            this.chkDirection.Text = "Direction (degrees)";
            this.chkDirection.UseVisualStyleBackColor = true;
            // 
            // chkCancelEmergency
            // 
            this.chkCancelEmergency.AutoSize = true;
            this.chkCancelEmergency.Checked = true;
            this.chkCancelEmergency.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCancelEmergency.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkCancelEmergency.Location = new System.Drawing.Point(9, 59);
            this.chkCancelEmergency.Name = "chkCancelEmergency";
            this.chkCancelEmergency.Size = new System.Drawing.Size(370, 17);
            this.chkCancelEmergency.TabIndex = 24;
            this.chkCancelEmergency.Text = "Cancel emergency when track button is pressed for more then 7 seconds";
            this.chkCancelEmergency.UseVisualStyleBackColor = true;
            // 
            // txtMovement
            // 
            this.txtMovement.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMovement.Location = new System.Drawing.Point(311, 107);
            this.txtMovement.Name = "txtMovement";
            this.txtMovement.Size = new System.Drawing.Size(48, 20);
            this.txtMovement.TabIndex = 35;
            this.txtMovement.Text = "5";
            // 
            // chkAltitide
            // 
            this.chkAltitide.AutoSize = true;
            this.chkAltitide.Checked = true;
            this.chkAltitide.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAltitide.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkAltitide.Location = new System.Drawing.Point(415, 197);
            this.chkAltitide.Name = "chkAltitide";
            this.chkAltitide.Size = new System.Drawing.Size(179, 17);
            this.chkAltitide.TabIndex = 4;
            this.chkAltitide.Tag = "gps|32|220";
            this.chkAltitide.Text = "Altitude (meters above sea level)";
            this.chkAltitide.UseVisualStyleBackColor = true;
            // 
            // txtSleepTime
            // 
            this.txtSleepTime.Enabled = false;
            this.txtSleepTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSleepTime.Location = new System.Drawing.Point(136, 23);
            this.txtSleepTime.Name = "txtSleepTime";
            this.txtSleepTime.Size = new System.Drawing.Size(48, 20);
            this.txtSleepTime.TabIndex = 5;
            this.txtSleepTime.Text = "5";
            this.txtSleepTime.Visible = false;
            // 
            // chkBoxAck
            // 
            this.chkBoxAck.AutoSize = true;
            this.chkBoxAck.Checked = true;
            this.chkBoxAck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxAck.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoxAck.Location = new System.Drawing.Point(9, 43);
            this.chkBoxAck.Name = "chkBoxAck";
            this.chkBoxAck.Size = new System.Drawing.Size(476, 17);
            this.chkBoxAck.TabIndex = 12;
            this.chkBoxAck.Text = "Once the server sends Emergency OFF command, unit sends back acknowledgement to s" +
    "erver";
            this.chkBoxAck.UseVisualStyleBackColor = true;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(4, 55);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(149, 13);
            this.label18.TabIndex = 49;
            this.label18.Text = "Instant/Alert Message Header";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(4, 7);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(133, 13);
            this.label17.TabIndex = 48;
            this.label17.Text = "Tracking Message Header";
            // 
            // txtEmergencyMsgHeader
            // 
            this.txtEmergencyMsgHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmergencyMsgHeader.Location = new System.Drawing.Point(53, 76);
            this.txtEmergencyMsgHeader.MaxLength = 19;
            this.txtEmergencyMsgHeader.Name = "txtEmergencyMsgHeader";
            this.txtEmergencyMsgHeader.Size = new System.Drawing.Size(132, 20);
            this.txtEmergencyMsgHeader.TabIndex = 47;
            this.txtEmergencyMsgHeader.Tag = "E1 [003]";
            this.txtEmergencyMsgHeader.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.msgHeader_KeyPress);
            // 
            // txtTrackingMsgHeader
            // 
            this.txtTrackingMsgHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTrackingMsgHeader.Location = new System.Drawing.Point(53, 26);
            this.txtTrackingMsgHeader.MaxLength = 19;
            this.txtTrackingMsgHeader.Name = "txtTrackingMsgHeader";
            this.txtTrackingMsgHeader.Size = new System.Drawing.Size(132, 20);
            this.txtTrackingMsgHeader.TabIndex = 46;
            this.txtTrackingMsgHeader.Tag = "E1 [002]";
            this.txtTrackingMsgHeader.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.msgHeader_KeyPress);
            // 
            // btnCopyClipboard
            // 
            this.btnCopyClipboard.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCopyClipboard.Location = new System.Drawing.Point(492, 94);
            this.btnCopyClipboard.Name = "btnCopyClipboard";
            this.btnCopyClipboard.Size = new System.Drawing.Size(75, 43);
            this.btnCopyClipboard.TabIndex = 61;
            this.btnCopyClipboard.Text = "Copy To Clipboard";
            this.btnCopyClipboard.UseVisualStyleBackColor = true;
            this.btnCopyClipboard.Click += new System.EventHandler(this.btnCopyClipboard_Click);
            // 
            // txtAlarmSummary
            // 
            this.txtAlarmSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAlarmSummary.Location = new System.Drawing.Point(9, 26);
            this.txtAlarmSummary.Multiline = true;
            this.txtAlarmSummary.Name = "txtAlarmSummary";
            this.txtAlarmSummary.Size = new System.Drawing.Size(477, 171);
            this.txtAlarmSummary.TabIndex = 1;
            // 
            // btnCancle
            // 
            this.btnCancle.Location = new System.Drawing.Point(3, 10);
            this.btnCancle.Name = "btnCancle";
            this.btnCancle.Size = new System.Drawing.Size(75, 23);
            this.btnCancle.TabIndex = 2;
            this.btnCancle.Text = "Cancel";
            this.btnCancle.UseVisualStyleBackColor = true;
            this.btnCancle.Click += new System.EventHandler(this.btnCancle_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(135, 10);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(217, 10);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // lblSteps
            // 
            this.lblSteps.AutoSize = true;
            this.lblSteps.BackColor = System.Drawing.Color.Transparent;
            this.lblSteps.Location = new System.Drawing.Point(4, 6);
            this.lblSteps.Name = "lblSteps";
            this.lblSteps.Size = new System.Drawing.Size(59, 13);
            this.lblSteps.TabIndex = 31;
            this.lblSteps.Text = "Step 1 of 5";
            this.lblSteps.Visible = false;
            // 
            // panHeadings
            // 
            this.panHeadings.Controls.Add(this.label18);
            this.panHeadings.Controls.Add(this.txtTrackingMsgHeader);
            this.panHeadings.Controls.Add(this.label17);
            this.panHeadings.Controls.Add(this.txtEmergencyMsgHeader);
            this.panHeadings.Location = new System.Drawing.Point(352, 7);
            this.panHeadings.Name = "panHeadings";
            this.panHeadings.Size = new System.Drawing.Size(190, 104);
            this.panHeadings.TabIndex = 50;
            // 
            // chkSmsSbdAgree
            // 
            this.chkSmsSbdAgree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkSmsSbdAgree.Location = new System.Drawing.Point(13, 10);
            this.chkSmsSbdAgree.Name = "chkSmsSbdAgree";
            this.chkSmsSbdAgree.Size = new System.Drawing.Size(229, 45);
            this.chkSmsSbdAgree.TabIndex = 8;
            this.chkSmsSbdAgree.Text = "I accept that there are charges associated with mobile originated SMS service, wh" +
    "ich will be charged by my SIM service provider.";
            this.chkSmsSbdAgree.UseVisualStyleBackColor = true;
            // 
            // panSMSdestCust
            // 
            this.panSMSdestCust.Controls.Add(this.label5);
            this.panSMSdestCust.Controls.Add(this.txtSMSdestination);
            this.panSMSdestCust.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panSMSdestCust.Location = new System.Drawing.Point(14, 32);
            this.panSMSdestCust.Name = "panSMSdestCust";
            this.panSMSdestCust.Size = new System.Drawing.Size(227, 79);
            this.panSMSdestCust.TabIndex = 4;
            this.panSMSdestCust.Visible = false;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 37);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(206, 34);
            this.label5.TabIndex = 5;
            this.label5.Text = "An email address (maximum length 50) or a phone number in the international form" +
    "at";
            // 
            // txtSMSdestination
            // 
            this.txtSMSdestination.Location = new System.Drawing.Point(9, 10);
            this.txtSMSdestination.MaxLength = 50;
            this.txtSMSdestination.Name = "txtSMSdestination";
            this.txtSMSdestination.Size = new System.Drawing.Size(209, 20);
            this.txtSMSdestination.TabIndex = 4;
            this.txtSMSdestination.Tag = "C6";
            // 
            // lblSMSDestination
            // 
            this.lblSMSDestination.AutoSize = true;
            this.lblSMSDestination.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSMSDestination.Location = new System.Drawing.Point(20, 10);
            this.lblSMSDestination.Name = "lblSMSDestination";
            this.lblSMSDestination.Size = new System.Drawing.Size(122, 16);
            this.lblSMSDestination.TabIndex = 3;
            this.lblSMSDestination.Text = "SMS Destination";
            // 
            // grpButtonPan
            // 
            this.grpButtonPan.Controls.Add(this.panel2);
            this.grpButtonPan.Location = new System.Drawing.Point(193, 262);
            this.grpButtonPan.Name = "grpButtonPan";
            this.grpButtonPan.Size = new System.Drawing.Size(420, 69);
            this.grpButtonPan.TabIndex = 67;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnCancle);
            this.panel2.Controls.Add(this.btnBack);
            this.panel2.Controls.Add(this.btnNext);
            this.panel2.Location = new System.Drawing.Point(15, 14);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(390, 42);
            this.panel2.TabIndex = 0;
            // 
            // rdoCustom
            // 
            this.rdoCustom.AutoSize = true;
            this.rdoCustom.Checked = true;
            this.rdoCustom.Location = new System.Drawing.Point(734, 301);
            this.rdoCustom.Name = "rdoCustom";
            this.rdoCustom.Size = new System.Drawing.Size(39, 17);
            this.rdoCustom.TabIndex = 8;
            this.rdoCustom.TabStop = true;
            this.rdoCustom.Text = "No";
            this.rdoCustom.UseVisualStyleBackColor = true;
            // 
            // txtTRIG
            // 
            this.txtTRIG.Location = new System.Drawing.Point(18, 113);
            this.txtTRIG.Name = "txtTRIG";
            this.txtTRIG.Size = new System.Drawing.Size(100, 20);
            this.txtTRIG.TabIndex = 13;
            this.txtTRIG.Tag = "E4";
            // 
            // panSteps
            // 
            this.panSteps.Controls.Add(this.panel5);
            this.panSteps.Location = new System.Drawing.Point(12, 277);
            this.panSteps.Name = "panSteps";
            this.panSteps.Size = new System.Drawing.Size(86, 41);
            this.panSteps.TabIndex = 69;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lblSteps);
            this.panel5.Location = new System.Drawing.Point(8, 8);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(71, 25);
            this.panel5.TabIndex = 32;
            // 
            // grpBox2
            // 
            this.grpBox2.Controls.Add(this.label8);
            this.grpBox2.Controls.Add(this.panel9);
            this.grpBox2.Controls.Add(this.panelIgnitionBox);
            this.grpBox2.Controls.Add(this.label1);
            this.grpBox2.Location = new System.Drawing.Point(12, 603);
            this.grpBox2.Name = "grpBox2";
            this.grpBox2.Size = new System.Drawing.Size(601, 251);
            this.grpBox2.TabIndex = 69;
            this.grpBox2.Visible = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(23, 173);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(122, 13);
            this.label8.TabIndex = 47;
            this.label8.Text = "Ignition (Acc) Sense";
            // 
            // panel9
            // 
            this.panel9.Controls.Add(this.chkBoxPosRpt);
            this.panel9.Controls.Add(this.popTrackBtn);
            this.panel9.Controls.Add(this.label4);
            this.panel9.Controls.Add(this.popupIgnON);
            this.panel9.Controls.Add(this.lblBoxEmeMsg2);
            this.panel9.Controls.Add(this.txtEmeMsgTime);
            this.panel9.Controls.Add(this.chkBoxBtnPress);
            this.panel9.Controls.Add(this.chkBoxEmeMsg);
            this.panel9.Controls.Add(this.lblBozPosRpt2);
            this.panel9.Controls.Add(this.txtPosMsgTime);
            this.panel9.Location = new System.Drawing.Point(26, 30);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(523, 129);
            this.panel9.TabIndex = 46;
            // 
            // chkBoxPosRpt
            // 
            this.chkBoxPosRpt.AutoSize = true;
            this.chkBoxPosRpt.Location = new System.Drawing.Point(16, 17);
            this.chkBoxPosRpt.Name = "chkBoxPosRpt";
            this.chkBoxPosRpt.Size = new System.Drawing.Size(213, 17);
            this.chkBoxPosRpt.TabIndex = 37;
            this.chkBoxPosRpt.Text = "Send a periodic position message every";
            this.chkBoxPosRpt.UseVisualStyleBackColor = true;
            // 
            // popTrackBtn
            // 
            this.popTrackBtn.AutoSize = true;
            this.popTrackBtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.popTrackBtn.Location = new System.Drawing.Point(167, 54);
            this.popTrackBtn.Name = "popTrackBtn";
            this.popTrackBtn.Size = new System.Drawing.Size(68, 13);
            this.popTrackBtn.TabIndex = 45;
            this.popTrackBtn.TabStop = true;
            this.popTrackBtn.Text = "Track button";
            this.popTrackBtn.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.popTrackBtn_LinkClicked);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(239, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 13);
            this.label4.TabIndex = 44;
            this.label4.Text = "is momentarily pressed";
            // 
            // popupIgnON
            // 
            this.popupIgnON.AutoSize = true;
            this.popupIgnON.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.popupIgnON.Location = new System.Drawing.Point(414, 18);
            this.popupIgnON.Name = "popupIgnON";
            this.popupIgnON.Size = new System.Drawing.Size(98, 13);
            this.popupIgnON.TabIndex = 43;
            this.popupIgnON.TabStop = true;
            this.popupIgnON.Text = "Ignition (Acc) is ON";
            this.popupIgnON.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.popupIgnON_LinkClicked);
            // 
            // lblBoxEmeMsg2
            // 
            this.lblBoxEmeMsg2.AutoSize = true;
            this.lblBoxEmeMsg2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBoxEmeMsg2.Location = new System.Drawing.Point(296, 96);
            this.lblBoxEmeMsg2.Name = "lblBoxEmeMsg2";
            this.lblBoxEmeMsg2.Size = new System.Drawing.Size(168, 13);
            this.lblBoxEmeMsg2.TabIndex = 42;
            this.lblBoxEmeMsg2.Text = "(5-10080) minutes, once activated";
            // 
            // txtEmeMsgTime
            // 
            this.txtEmeMsgTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEmeMsgTime.Location = new System.Drawing.Point(242, 93);
            this.txtEmeMsgTime.Name = "txtEmeMsgTime";
            this.txtEmeMsgTime.Size = new System.Drawing.Size(48, 20);
            this.txtEmeMsgTime.TabIndex = 41;
            this.txtEmeMsgTime.Tag = "E3 [001]";
            this.txtEmeMsgTime.Text = "30";
            // 
            // chkBoxBtnPress
            // 
            this.chkBoxBtnPress.AutoSize = true;
            this.chkBoxBtnPress.Checked = true;
            this.chkBoxBtnPress.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxBtnPress.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoxBtnPress.Location = new System.Drawing.Point(16, 53);
            this.chkBoxBtnPress.Name = "chkBoxBtnPress";
            this.chkBoxBtnPress.Size = new System.Drawing.Size(152, 17);
            this.chkBoxBtnPress.TabIndex = 33;
            this.chkBoxBtnPress.Text = "Send a message when the";
            this.chkBoxBtnPress.UseVisualStyleBackColor = true;
            // 
            // chkBoxEmeMsg
            // 
            this.chkBoxEmeMsg.AutoSize = true;
            this.chkBoxEmeMsg.Checked = true;
            this.chkBoxEmeMsg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxEmeMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoxEmeMsg.Location = new System.Drawing.Point(16, 95);
            this.chkBoxEmeMsg.Name = "chkBoxEmeMsg";
            this.chkBoxEmeMsg.Size = new System.Drawing.Size(229, 17);
            this.chkBoxEmeMsg.TabIndex = 40;
            this.chkBoxEmeMsg.Text = "Send instant message/alert message every";
            this.chkBoxEmeMsg.UseVisualStyleBackColor = true;
            this.chkBoxEmeMsg.CheckedChanged += new System.EventHandler(this.chkBoxEmeMsg_CheckedChanged);
            // 
            // lblBozPosRpt2
            // 
            this.lblBozPosRpt2.AutoSize = true;
            this.lblBozPosRpt2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBozPosRpt2.Location = new System.Drawing.Point(288, 18);
            this.lblBozPosRpt2.Name = "lblBozPosRpt2";
            this.lblBozPosRpt2.Size = new System.Drawing.Size(129, 13);
            this.lblBozPosRpt2.TabIndex = 37;
            this.lblBozPosRpt2.Text = "(30-10080) minutes when ";
            // 
            // txtPosMsgTime
            // 
            this.txtPosMsgTime.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPosMsgTime.Location = new System.Drawing.Point(235, 15);
            this.txtPosMsgTime.Name = "txtPosMsgTime";
            this.txtPosMsgTime.Size = new System.Drawing.Size(48, 20);
            this.txtPosMsgTime.TabIndex = 34;
            this.txtPosMsgTime.Tag = "E3 [000]";
            this.txtPosMsgTime.Text = "60";
            // 
            // panelIgnitionBox
            // 
            this.panelIgnitionBox.Controls.Add(this.chkBoxAccOn);
            this.panelIgnitionBox.Controls.Add(this.chkBoxAccOff);
            this.panelIgnitionBox.Location = new System.Drawing.Point(26, 189);
            this.panelIgnitionBox.Name = "panelIgnitionBox";
            this.panelIgnitionBox.Size = new System.Drawing.Size(432, 43);
            this.panelIgnitionBox.TabIndex = 1;
            // 
            // chkBoxAccOn
            // 
            this.chkBoxAccOn.AutoSize = true;
            this.chkBoxAccOn.Checked = true;
            this.chkBoxAccOn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxAccOn.Location = new System.Drawing.Point(16, 13);
            this.chkBoxAccOn.Name = "chkBoxAccOn";
            this.chkBoxAccOn.Size = new System.Drawing.Size(181, 17);
            this.chkBoxAccOn.TabIndex = 4;
            this.chkBoxAccOn.Text = "Send Ignition (Acc) ON Message";
            this.chkBoxAccOn.UseVisualStyleBackColor = true;
            // 
            // chkBoxAccOff
            // 
            this.chkBoxAccOff.AutoSize = true;
            this.chkBoxAccOff.Checked = true;
            this.chkBoxAccOff.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxAccOff.Location = new System.Drawing.Point(232, 13);
            this.chkBoxAccOff.Name = "chkBoxAccOff";
            this.chkBoxAccOff.Size = new System.Drawing.Size(185, 17);
            this.chkBoxAccOff.TabIndex = 5;
            this.chkBoxAccOff.Text = "Send Ignition (Acc) OFF Message";
            this.chkBoxAccOff.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(23, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(217, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Message Sending Frequency Options";
            // 
            // grpBox3
            // 
            this.grpBox3.Controls.Add(this.label14);
            this.grpBox3.Controls.Add(this.panel11);
            this.grpBox3.Controls.Add(this.panel10);
            this.grpBox3.Controls.Add(this.label10);
            this.grpBox3.Location = new System.Drawing.Point(663, 12);
            this.grpBox3.Name = "grpBox3";
            this.grpBox3.Size = new System.Drawing.Size(601, 251);
            this.grpBox3.TabIndex = 70;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.Location = new System.Drawing.Point(28, 154);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(113, 13);
            this.label14.TabIndex = 3;
            this.label14.Text = "Message accuracy";
            // 
            // panel11
            // 
            this.panel11.Controls.Add(this.lblMessageAccuracy2);
            this.panel11.Controls.Add(this.chkBoxMessageAccuracy);
            this.panel11.Controls.Add(this.lblMessageAccuracy1);
            this.panel11.Controls.Add(this.ddlMessageAccuracy);
            this.panel11.Location = new System.Drawing.Point(23, 177);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(527, 60);
            this.panel11.TabIndex = 2;
            // 
            // lblMessageAccuracy2
            // 
            this.lblMessageAccuracy2.AutoSize = true;
            this.lblMessageAccuracy2.Location = new System.Drawing.Point(217, 30);
            this.lblMessageAccuracy2.Name = "lblMessageAccuracy2";
            this.lblMessageAccuracy2.Size = new System.Drawing.Size(240, 13);
            this.lblMessageAccuracy2.TabIndex = 14;
            this.lblMessageAccuracy2.Text = "GPS satellites before sending a tracking message";
            // 
            // chkBoxMessageAccuracy
            // 
            this.chkBoxMessageAccuracy.AutoSize = true;
            this.chkBoxMessageAccuracy.Checked = true;
            this.chkBoxMessageAccuracy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxMessageAccuracy.Location = new System.Drawing.Point(8, 9);
            this.chkBoxMessageAccuracy.Name = "chkBoxMessageAccuracy";
            this.chkBoxMessageAccuracy.Size = new System.Drawing.Size(433, 17);
            this.chkBoxMessageAccuracy.TabIndex = 11;
            this.chkBoxMessageAccuracy.Text = "Send message only when GPS fix has been acquired (emergency messages excluded)";
            this.chkBoxMessageAccuracy.UseVisualStyleBackColor = true;
            // 
            // lblMessageAccuracy1
            // 
            this.lblMessageAccuracy1.AutoSize = true;
            this.lblMessageAccuracy1.Location = new System.Drawing.Point(33, 30);
            this.lblMessageAccuracy1.Name = "lblMessageAccuracy1";
            this.lblMessageAccuracy1.Size = new System.Drawing.Size(121, 13);
            this.lblMessageAccuracy1.TabIndex = 13;
            this.lblMessageAccuracy1.Text = "Require a minimum fix of";
            // 
            // ddlMessageAccuracy
            // 
            this.ddlMessageAccuracy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlMessageAccuracy.FormattingEnabled = true;
            this.ddlMessageAccuracy.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6"});
            this.ddlMessageAccuracy.Location = new System.Drawing.Point(156, 27);
            this.ddlMessageAccuracy.Name = "ddlMessageAccuracy";
            this.ddlMessageAccuracy.Size = new System.Drawing.Size(55, 21);
            this.ddlMessageAccuracy.TabIndex = 12;
            this.ddlMessageAccuracy.Tag = "E3 [003]";
            // 
            // panel10
            // 
            this.panel10.Controls.Add(this.chkIOLoop);
            this.panel10.Controls.Add(this.label9);
            this.panel10.Controls.Add(this.linkLabel5);
            this.panel10.Controls.Add(this.linkLabel4);
            this.panel10.Controls.Add(this.chkBeep);
            this.panel10.Controls.Add(this.chkBoxAVnotifications);
            this.panel10.Location = new System.Drawing.Point(23, 38);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(527, 95);
            this.panel10.TabIndex = 1;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(366, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(25, 13);
            this.label9.TabIndex = 47;
            this.label9.Text = "and";
            // 
            // linkLabel5
            // 
            this.linkLabel5.AutoSize = true;
            this.linkLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel5.Location = new System.Drawing.Point(389, 14);
            this.linkLabel5.Name = "linkLabel5";
            this.linkLabel5.Size = new System.Drawing.Size(112, 13);
            this.linkLabel5.TabIndex = 46;
            this.linkLabel5.TabStop = true;
            this.linkLabel5.Text = "visual LED notification";
            this.linkLabel5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel5_LinkClicked);
            // 
            // linkLabel4
            // 
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel4.Location = new System.Drawing.Point(252, 14);
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.Size = new System.Drawing.Size(116, 13);
            this.linkLabel4.TabIndex = 45;
            this.linkLabel4.TabStop = true;
            this.linkLabel4.Text = "audible button pressing";
            this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            // 
            // chkBeep
            // 
            this.chkBeep.AutoSize = true;
            this.chkBeep.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBeep.Location = new System.Drawing.Point(8, 15);
            this.chkBeep.Name = "chkBeep";
            this.chkBeep.Size = new System.Drawing.Size(178, 17);
            this.chkBeep.TabIndex = 44;
            this.chkBeep.Text = "Beep when any message is sent";
            this.chkBeep.UseVisualStyleBackColor = true;
            // 
            // chkBoxAVnotifications
            // 
            this.chkBoxAVnotifications.AutoSize = true;
            this.chkBoxAVnotifications.Checked = true;
            this.chkBoxAVnotifications.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkBoxAVnotifications.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkBoxAVnotifications.Location = new System.Drawing.Point(198, 14);
            this.chkBoxAVnotifications.Name = "chkBoxAVnotifications";
            this.chkBoxAVnotifications.Size = new System.Drawing.Size(62, 17);
            this.chkBoxAVnotifications.TabIndex = 43;
            this.chkBoxAVnotifications.Text = "Enable ";
            this.chkBoxAVnotifications.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(28, 16);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(158, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Advance Tracking Options";
            // 
            // grpBox4
            // 
            this.grpBox4.Controls.Add(this.label15);
            this.grpBox4.Controls.Add(this.grpMsgItems);
            this.grpBox4.Location = new System.Drawing.Point(663, 344);
            this.grpBox4.Name = "grpBox4";
            this.grpBox4.Size = new System.Drawing.Size(601, 251);
            this.grpBox4.TabIndex = 69;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label15.Location = new System.Drawing.Point(14, 14);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(225, 13);
            this.label15.TabIndex = 9;
            this.label15.Text = "Tracking and alert delivery destination";
            // 
            // grpMsgItems
            // 
            this.grpMsgItems.Controls.Add(this.panHeadings);
            this.grpMsgItems.Controls.Add(this.lblSMSDestination);
            this.grpMsgItems.Controls.Add(this.panSMSdestCust);
            this.grpMsgItems.Location = new System.Drawing.Point(8, 30);
            this.grpMsgItems.Name = "grpMsgItems";
            this.grpMsgItems.Size = new System.Drawing.Size(578, 119);
            this.grpMsgItems.TabIndex = 0;
            // 
            // panel12
            // 
            this.panel12.Controls.Add(this.chkSmsSbdAgree);
            this.panel12.Location = new System.Drawing.Point(173, 94);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(254, 62);
            this.panel12.TabIndex = 10;
            // 
            // grpBoxSummary
            // 
            this.grpBoxSummary.Controls.Add(this.panel7);
            this.grpBoxSummary.Location = new System.Drawing.Point(663, 603);
            this.grpBoxSummary.Name = "grpBoxSummary";
            this.grpBoxSummary.Size = new System.Drawing.Size(601, 251);
            this.grpBoxSummary.TabIndex = 71;
            this.grpBoxSummary.Visible = false;
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.btnShowRmtCmd);
            this.panel7.Controls.Add(this.label20);
            this.panel7.Controls.Add(this.btnCopyClipboard);
            this.panel7.Controls.Add(this.txtAlarmSummary);
            this.panel7.Location = new System.Drawing.Point(12, 14);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(577, 222);
            this.panel7.TabIndex = 62;
            // 
            // btnShowRmtCmd
            // 
            this.btnShowRmtCmd.Location = new System.Drawing.Point(492, 26);
            this.btnShowRmtCmd.Name = "btnShowRmtCmd";
            this.btnShowRmtCmd.Size = new System.Drawing.Size(75, 52);
            this.btnShowRmtCmd.TabIndex = 63;
            this.btnShowRmtCmd.Text = "Show Remote Commands";
            this.btnShowRmtCmd.UseVisualStyleBackColor = true;
            this.btnShowRmtCmd.Click += new System.EventHandler(this.btnShowRmtCmd_Click);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(11, 7);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(57, 13);
            this.label20.TabIndex = 62;
            this.label20.Text = "Summary";
            // 
            // grpBoxAdtionalInfo
            // 
            this.grpBoxAdtionalInfo.Controls.Add(this.label19);
            this.grpBoxAdtionalInfo.Controls.Add(this.label16);
            this.grpBoxAdtionalInfo.Controls.Add(this.txtLTO_status);
            this.grpBoxAdtionalInfo.Controls.Add(this.label2);
            this.grpBoxAdtionalInfo.Controls.Add(this.txtTRIG);
            this.grpBoxAdtionalInfo.Location = new System.Drawing.Point(1304, 12);
            this.grpBoxAdtionalInfo.Name = "grpBoxAdtionalInfo";
            this.grpBoxAdtionalInfo.Size = new System.Drawing.Size(601, 251);
            this.grpBoxAdtionalInfo.TabIndex = 73;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(17, 11);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(169, 13);
            this.label19.TabIndex = 17;
            this.label19.Text = "Aditional Information storage";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(17, 167);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(123, 13);
            this.label16.TabIndex = 16;
            this.label16.Text = "LTO configuration status";
            // 
            // txtLTO_status
            // 
            this.txtLTO_status.Location = new System.Drawing.Point(20, 183);
            this.txtLTO_status.Name = "txtLTO_status";
            this.txtLTO_status.Size = new System.Drawing.Size(100, 20);
            this.txtLTO_status.TabIndex = 15;
            this.txtLTO_status.Tag = "E1 [000]";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 94);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 14;
            this.label2.Text = "Trigger value";
            // 
            // grpBox5
            // 
            this.grpBox5.Controls.Add(this.panel12);
            this.grpBox5.Location = new System.Drawing.Point(1304, 344);
            this.grpBox5.Name = "grpBox5";
            this.grpBox5.Size = new System.Drawing.Size(601, 251);
            this.grpBox5.TabIndex = 74;
            // 
            // grpBox_400
            // 
            this.grpBox_400.Controls.Add(this.panel_400_messageing);
            this.grpBox_400.Controls.Add(this.label3);
            this.grpBox_400.Controls.Add(this.label25);
            this.grpBox_400.Location = new System.Drawing.Point(12, 344);
            this.grpBox_400.Name = "grpBox_400";
            this.grpBox_400.Size = new System.Drawing.Size(601, 251);
            this.grpBox_400.TabIndex = 75;
            this.grpBox_400.Visible = false;
            // 
            // panel_400_messageing
            // 
            this.panel_400_messageing.Location = new System.Drawing.Point(26, 36);
            this.panel_400_messageing.Name = "panel_400_messageing";
            this.panel_400_messageing.Size = new System.Drawing.Size(523, 105);
            this.panel_400_messageing.TabIndex = 48;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(23, 173);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(122, 13);
            this.label3.TabIndex = 47;
            this.label3.Text = "Ignition (Acc) Sense";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(23, 20);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(217, 13);
            this.label25.TabIndex = 0;
            this.label25.Text = "Message Sending Frequency Options";
            // 
            // EventWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1686, 866);
            this.Controls.Add(this.grpBox_400);
            this.Controls.Add(this.grpBox5);
            this.Controls.Add(this.grpBoxAdtionalInfo);
            this.Controls.Add(this.rdoCustom);
            this.Controls.Add(this.grpBoxSummary);
            this.Controls.Add(this.grpBox4);
            this.Controls.Add(this.grpBox3);
            this.Controls.Add(this.grpBox2);
            this.Controls.Add(this.panSteps);
            this.Controls.Add(this.grpButtonPan);
            this.Controls.Add(this.txtTrackingHeader);
            this.Controls.Add(this.grpBoxExtra);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "EventWizard";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Tracking Configuration Wizard";
            this.Load += new System.EventHandler(this.EventWizard_Load);
            this.grpBox1RmtPolling.ResumeLayout(false);
            this.grpBox1RmtPolling.PerformLayout();
            this.grpBoxExtra.ResumeLayout(false);
            this.grpBoxExtra.PerformLayout();
            this.panHeadings.ResumeLayout(false);
            this.panHeadings.PerformLayout();
            this.panSMSdestCust.ResumeLayout(false);
            this.panSMSdestCust.PerformLayout();
            this.grpButtonPan.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panSteps.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.grpBox2.ResumeLayout(false);
            this.grpBox2.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panelIgnitionBox.ResumeLayout(false);
            this.panelIgnitionBox.PerformLayout();
            this.grpBox3.ResumeLayout(false);
            this.grpBox3.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.grpBox4.ResumeLayout(false);
            this.grpBox4.PerformLayout();
            this.grpMsgItems.ResumeLayout(false);
            this.grpMsgItems.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.grpBoxSummary.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.grpBoxAdtionalInfo.ResumeLayout(false);
            this.grpBoxAdtionalInfo.PerformLayout();
            this.grpBox5.ResumeLayout(false);
            this.grpBox_400.ResumeLayout(false);
            this.grpBox_400.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Builds only the designer controls. No NVRAM record, firmware number or tracking method
        /// is set.
        /// </summary>
        public EventWizard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Settings record that loadSettingstoWizard reads from and wizardEquationChanges writes
        /// into before the upload.
        /// </summary>
        private NVRAM_Structure nvram_Data;
        /// <summary>
        /// Decides the flow: the minimal value selects the three-step grpBox_400 path, and any
        /// other value selects the four-step grpBox2 path.
        /// </summary>
        private Tracking_Method trackingMethod;
        public EventWizard(ref NVRAM_Structure _nvram_Data, string _firmwareNum)
        {
            InitializeComponent();
            // Runs after InitializeComponent because it colours the controls that call creates.
            designPanels();
            this.BackgroundImage = global::Falcon_Profiler.Properties.Resources.Background_Empty;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;

            nvram_Data = _nvram_Data;
            firmwareNum = _firmwareNum;

            // Hides every page, so Load alone decides which page is step 1.
            grpBox2.Visible = false;
            grpBox_400.Visible = false;
            grpBox3.Visible = false;
            grpBoxExtra.Visible = false;
            grpBox4.Visible = false;
            grpBoxSummary.Visible = false;
            // Navigation stays off until Load has chosen the first page.
            btnNext.Enabled = false;
            btnBack.Enabled = false;

            // Crops the window to one page plus the button bar, which puts the designer's far-off
            // pages outside the client area.
            this.Size = new System.Drawing.Size(644, 371);
            // Selects the "5" entry as a starting value. loadSettingstoWizard may replace it from
            // the record, and setDefaultsToUnusedItems sets it to "0".
            ddlMessageAccuracy.SelectedIndex = 5;

            // Finds the row for the current dock model in the global unit table, to learn how this
            // unit tracks.
            int index = @global.getunitDetailsDBindex(@global.IsatDockModel);
            trackingMethod = @global.UnitDetails[index].TrackingMethod;
        }

        /// <summary>
        /// Chooses between the unattended factory-default upload and the interactive wizard. The
        /// minimal rebuild runs first, so controls moved into grpBox_400 are in place before
        /// settings are loaded from that page.
        /// </summary>
        private void EventWizard_Load(object sender, EventArgs e)
        {
            if (trackingMethod == Tracking_Method.monimul_no_GPS_chip)
                customizedForMinimalTracking();

            if (facDefault)
            {
                // Any exception from the defaults or the upload is swallowed here. If
                // finishProcess reports an upload error, the form closes.
                try
                {
                    setDefaultsToUnusedItems();

                    if (!finishProcess())
                        Close();

                    // The constructor disabled Next. Turning it back on lets the summary's Finish
                    // button close the wizard.
                    btnNext.Enabled = true;
                }
                catch
                { }
            }
            else
            {
                // Values are loaded before setDefaultsToUnusedItems runs, so on minimal units the
                // forced defaults win over the stored ones.
                loadSettingstoWizard();
                if (trackingMethod == Tracking_Method.monimul_no_GPS_chip)
                {
                    totalSteps = 3;
                    grpBox_400.Visible = true;
                    lblSteps.Text = "Step 1 of " + totalSteps;
                    // Moving the page to (12,12) puts it inside the cropped window.
                    grpBox_400.Left = 12;
                    grpBox_400.Top = 12;
                    setDefaultsToUnusedItems();
                }
                else
                {
                    grpBox2.Visible = true;
                    totalSteps = 4;
                    lblSteps.Text = "Step 1 of " + totalSteps;
                    grpBox2.Left = 12;
                    grpBox2.Top = 12;
                }
                btnNext.Text = "Next >";
                btnNext.Enabled = true;
                // Back is enabled here and then disabled again below, so step 1 ends with Back off
                // and Next on.
                btnBack.Enabled = true;
                lblSteps.Visible = true;
                panSteps.Visible = true;
                btnBack.Enabled = false;

            }

        }

        /// <summary>
        /// Clears the options that the shorter flows don't offer. If chkBoxEmeMsg was checked,
        /// unchecking it fires chkBoxEmeMsg_CheckedChanged, which also clears and disables
        /// chkBoxAck, chkCancelEmergency and chkIOLoop. With only one header in use, label17 is
        /// renamed and the instant/alert header box and its label are hidden.
        /// </summary>
        private void setDefaultsToUnusedItems()
        {
            chkBoxBtnPress.Checked = false;    // unselect
            chkBoxEmeMsg.Checked = false;      // unselect
            chkBoxAVnotifications.Checked = false;   // unselect
            // Index 0 selects the "0" satellites entry.
            ddlMessageAccuracy.SelectedIndex = 0;
            chkBoxMessageAccuracy.Checked = false;     // unselect
            label17.Text = "Message Header";
            txtEmergencyMsgHeader.Visible = false;
            label18.Visible = false;
            label18.Text = "";
        }

        /// <summary>
        /// Turns grpBox_400 into the single settings page for units without a GPS chip by moving
        /// controls out of the other pages. Controls.Add takes a control out of its previous
        /// parent. That is how chkBoxPosRpt, chkBoxMessageAccuracy and chkBeep leave the inner
        /// panels they sit in.
        /// </summary>
        private void customizedForMinimalTracking()
        {
            grpBox2.Controls.Remove(panelIgnitionBox);
            grpBox_400.Controls.Add(panelIgnitionBox);

            grpBox2.Controls.Remove(chkBoxPosRpt);
            panel_400_messageing.Controls.Add(chkBoxPosRpt);
            // The time box, range label and ignition link keep their old coordinates, so the
            // position-report row keeps its layout in the new panel.
            panel_400_messageing.Controls.Add(txtPosMsgTime);
            panel_400_messageing.Controls.Add(lblBozPosRpt2);
            panel_400_messageing.Controls.Add(popupIgnON);

            grpBox2.Controls.Remove(chkBoxMessageAccuracy);
            panel_400_messageing.Controls.Add(chkBoxMessageAccuracy);
            chkBoxMessageAccuracy.Text = "Send message only when GPS fix has been acquired.";
            // With the designer sizes (chkBoxPosRpt at 16,17 with height 17), this box lands at
            // (36,39) and chkBeep at (16,66).
            chkBoxMessageAccuracy.Left = chkBoxPosRpt.Left + 20; 
            chkBoxMessageAccuracy.Top = chkBoxPosRpt.Top + chkBoxPosRpt.Height + 5;
            // The box is kept hidden and unchecked, but its position still anchors chkBeep below
            // it.
            chkBoxMessageAccuracy.Visible = false;
            chkBoxMessageAccuracy.Checked = false;       // unselect

            grpBox2.Controls.Remove(chkBeep);
            panel_400_messageing.Controls.Add(chkBeep);
            chkBeep.Left = chkBoxPosRpt.Left;
            chkBeep.Top = chkBoxMessageAccuracy.Top + chkBoxMessageAccuracy.Height + 10;
        }

        /// <summary>
        /// Fills the pages from nvram_Data in two passes. The pages that hold times are loaded with
        /// minutes and seconds units, then the destination and info pages are loaded without units.
        /// Both grpBox_400 and grpBox2 are scanned, so tagged controls are found wherever
        /// customizedForMinimalTracking left them.
        /// </summary>
        private void loadSettingstoWizard()
        {
            System.Collections.ArrayList bAL = new System.Collections.ArrayList();
            getAllControls(ref bAL, grpBox_400);
            getAllControls(ref bAL, grpBox2);
            getAllControls(ref bAL, grpBox3);
            commonFunctions.loadForm(bAL, nvram_Data, Measurement.minutes, Measurement.seconds);

            bAL = new System.Collections.ArrayList();
            getAllControls(ref bAL, grpBox4);
            getAllControls(ref bAL, grpBoxAdtionalInfo);
            commonFunctions.loadForm(bAL, nvram_Data);

            // txtTRIG now holds the stored mask as decimal text, and bit x becomes
            // userTriggers[x]. For "5", entries 0 and 2 are true and the rest false. Text that
            // won't parse gives 0 and clears every entry.
            int trVal = 0;
            int.TryParse(txtTRIG.Text, out trVal);
            for (int x = 0; x < nvram_Data.userTriggers.Length; x++)
            {
                if ((trVal & (1 << x)) != 0)
                    nvram_Data.userTriggers[x] = true;
                else
                    nvram_Data.userTriggers[x] = false;
            }
            // Entries 18 to 31 drive the checkboxes, and wizardEquationChanges writes the same
            // indices back, so keep both maps in step. Order matters: setting chkBoxEmeMsg fires
            // its CheckedChanged handler, which can change chkIOLoop after it is set here.
            // chkBoxAck and chkCancelEmergency are assigned afterwards.
            chkBeep.Checked = nvram_Data.userTriggers[18];       // beep
            chkIOLoop.Checked = nvram_Data.userTriggers[19];
            chkBoxMessageAccuracy.Checked = nvram_Data.userTriggers[20];
            chkBoxAccOn.Checked = nvram_Data.userTriggers[21];       // acc on
            chkBoxAccOff.Checked = nvram_Data.userTriggers[22];       // acc off
            chkBoxPosRpt.Checked = nvram_Data.userTriggers[23];       // position report
            chkBoxSleepTime.Checked = nvram_Data.userTriggers[24];       // sleep time
            chkBoxRmtPolling.Checked = nvram_Data.userTriggers[25];       // remote polling
            chkBoxBtnPress.Checked = nvram_Data.userTriggers[26];
            chkBoxMovement.Checked = nvram_Data.userTriggers[27];       // movement
            chkBoxEmeMsg.Checked = nvram_Data.userTriggers[28];
            chkBoxAVnotifications.Checked = nvram_Data.userTriggers[29];
            chkBoxAck.Checked = nvram_Data.userTriggers[30];
            chkCancelEmergency.Checked = nvram_Data.userTriggers[31];
            rdoCustom.Checked = true;
        }
        
        private bool isValidTime(CheckBox c, string s, string msgName)
        {
            // The default range is 1 to 10080, inclusive at both ends.
            return isValidTime(c, s, msgName, 1, 10080);
        }
        private bool isValidTime(CheckBox c, string s, string msgName, int minTime, int maxTime)
        {
            return isValidTime(s, msgName, minTime, maxTime);
        }
        /// <summary>
        /// Accepts only a whole number within [minTime, maxTime]. Parse failures (empty text,
        /// letters, overflow) and out-of-range values both land in the catch, which shows an error
        /// naming msgName and returns false. With 30..10080, "60" passes, while "25" and "abc"
        /// fail.
        /// </summary>
        private bool isValidTime(string s, string msgName, int minTime, int maxTime)
        {
            try
            {
                int t = int.Parse(s);
                if (t < minTime || t > maxTime) throw new Exception();
                return true;
            }
            catch
            {
                MessageBox.Show("Invalid values for " + msgName, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }

        /// <summary>
        /// Moves forward by finding the first visible page in the order grpBox2, grpBox_400,
        /// grpBox3, grpBox4, grpBox5, grpBoxSummary. Keep that order, because pages such as grpBox5
        /// keep Visible set off-screen until they are reached. Standard flow: grpBox2, grpBox3,
        /// grpBox4, grpBox5, summary. Minimal flow: grpBox_400, grpBox4, grpBox5, summary.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (grpBox2.Visible)
            {
                // Both intervals are checked whether or not their checkboxes are ticked, and any
                // failure keeps the user on this page.
                if (!isValidTime(txtPosMsgTime.Text, "Periodic position message Time", 30, 10080)) return;
                if (!isValidTime(txtEmeMsgTime.Text, "Instant/alert message Time", 5, 10080)) return;

                grpBox2.Visible = false;
                grpBox3.Visible = true;
                btnBack.Enabled = true;
                lblSteps.Text = "Step 2 of " + totalSteps;
                grpBox3.Left = 12;
                grpBox3.Top = 12;
            }
            else if (grpBox_400.Visible)
            {
                // The minimal page has only the periodic position interval to check.
                if (!isValidTime(txtPosMsgTime.Text, "Periodic position message Time", 30, 10080)) return;

                grpBox_400.Visible = false;

                // The parents are shown first because a child's Visible reads false while any
                // parent is hidden. The grpBox4 step tests txtSMSdestination.Visible.
                panSMSdestCust.Visible = true;
                lblSMSDestination.Visible = true;
                panHeadings.Visible = true;
                grpMsgItems.Visible = true;

                grpBox4.Visible = true;
                grpBox4.Left = 12;
                grpBox4.Top = 12;
                btnBack.Enabled = true;
                lblSteps.Text = "Step 2 of " + totalSteps;
            }
            else if (grpBox3.Visible)
            {
                grpBox3.Visible = false;

                panSMSdestCust.Visible = true;
                lblSMSDestination.Visible = true;
                panHeadings.Visible = true;
                grpMsgItems.Visible = true;

                grpBox4.Visible = true;
                grpBox4.Left = 12;
                grpBox4.Top = 12;
                lblSteps.Text = "Step 3 of " + totalSteps;
            }
            else if (grpBox4.Visible)
            {
                // A destination is required only when its box is showing. Replace changes every
                // plus sign, not only a leading one, so " +12 345 " trims to "+12 345" and becomes
                // "0012 345".
                if (txtSMSdestination.Visible)
                {
                    if (txtSMSdestination.Text.Trim() == "")
                    {
                        MessageBox.Show("Please provide SMS destination", "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    txtSMSdestination.Text = txtSMSdestination.Text.Trim();
                    if (txtSMSdestination.Text.StartsWith("+"))
                        txtSMSdestination.Text = txtSMSdestination.Text.Replace("+", "00");
                }
                grpBox4.Visible = false;
                grpBox5.Visible = true;
                grpBox5.Left = 12;
                grpBox5.Top = 12;
                if (trackingMethod == Tracking_Method.monimul_no_GPS_chip)
                    lblSteps.Text = "Step 3 of " + totalSteps;
                else 
                    lblSteps.Text = "Step 4 of " + totalSteps;
                // Next now starts the upload and moves to x=312. btnBack_Click puts it back at
                // 220.
                btnNext.Text = "Upload";
                btnNext.Left = 312;
            }
            else if (grpBox5.Visible)
            {
                // The upload runs only after the charges checkbox is ticked. If finishProcess
                // returns false, the wizard stays on this page.
                if (!chkSmsSbdAgree.Checked)
                {
                    MessageBox.Show("You must agree with the charges associated with mobile originated SMS and SBD services","ERROR",MessageBoxButtons.OK,MessageBoxIcon.Error);
                }
                else
                    finishProcess();
            }
            else if (grpBoxSummary.Visible)
            {
                // On the summary page Next reads Finish and closes with OK.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        /// <summary>
        /// Writes the form into nvram_Data, uploads it, and on success swaps to the summary page
        /// and lists the enabled message numbers. If the upload throws, it hides the wait panel,
        /// shows the error and returns false.
        /// </summary>
        private bool finishProcess()
        {
            Panel wPan;
            wPan = commonFunctions.enableWaitPanel(this);
            // Must run before the worker starts, so the upload sees the edited nvram_Data.
            wizardEquationChanges();
            // Cleared so the remote-command view shows only this upload's commands.
            remoteCommands = "";
            bool processing = true;
            Exception uploadError = null;
            System.ComponentModel.BackgroundWorker worker =
                        new System.ComponentModel.BackgroundWorker();
            worker.WorkerReportsProgress = true;
            // Runs on a pool thread. If saveTrackingSettings throws, the next line is skipped and
            // the exception arrives as args.Error.
            worker.DoWork += delegate(object o, System.ComponentModel.DoWorkEventArgs args)
            {
                commonFunctions.saveTrackingSettings(nvram_Data, this.serialcomm, false, ref remoteCommands);
                processing = false;
            };
            worker.RunWorkerCompleted +=
                delegate(object o, System.ComponentModel.RunWorkerCompletedEventArgs args)
                {
                    // Raised on the UI thread while DoEvents pumps, so on the failure path
                    // uploadError is set in the same step that ends the loop.
                    uploadError = args.Error;
                    processing = false;
                };
            worker.RunWorkerAsync();
            // Pump messages until the upload finishes so the wait panel keeps painting. The code
            // after this loop needs the save to be complete. RunWorkerCompleted also clears the
            // flag, so an exception in saveTrackingSettings still ends the loop, and the wizard
            // stays on the upload step.
            while (processing)
            {
                Application.DoEvents();
            }
            if (uploadError != null)
            {
                commonFunctions.disableWaitPanel(wPan, this);
                MessageBox.Show(uploadError.Message, "ERROR", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            grpBox5.Visible = false;

            btnNext.Text = "Finish";
            grpBoxSummary.Visible = true;
            grpBoxSummary.Left = 12;
            grpBoxSummary.Top = 12;
            grpBoxSummary.Width = 601;
            // After a successful upload, Cancel and Back are turned off and the step label is
            // hidden.
            btnCancle.Enabled = false;
            btnBack.Enabled = false;
            lblSteps.Visible = false;
            panSteps.Visible = false;
            btnNext.Left = 220;

            proAlarmNum = "";
            // Lines follow a fixed order by message number. Example: with ignition ON, position
            // report and instant messages enabled and entry 25 set, proAlarmNum is "1,3,5,18,19,".
            txtAlarmSummary.Text = "Message # \t Message/Alarm Type\r\n\r\n";
            if (chkBoxAccOn.Checked)
            { txtAlarmSummary.Text += "1 \t\t Accessories Turned ON Message\r\n"; proAlarmNum += "1,"; }
            if (chkBoxAccOff.Checked)
            { txtAlarmSummary.Text += "2 \t\t Accessories Turned OFF Message\r\n"; proAlarmNum += "2,"; }
            if (chkBoxPosRpt.Checked)
            { txtAlarmSummary.Text += "3 \t\t Periodic Position Message\r\n"; proAlarmNum += "3,"; }
            // This reads the trigger entry rather than a checkbox. wizardEquationChanges set entry
            // 25 to true before the upload.
            if (nvram_Data.userTriggers[25])
            { txtAlarmSummary.Text += "5 \t\t Remote Polling Message\r\n"; proAlarmNum += "5,"; }
            // Instant messages add two lines: 18 for the alert and 19 for its turn-off
            // acknowledgement.
            if (chkBoxEmeMsg.Checked)
            { txtAlarmSummary.Text += "18 \t\t Instant/Alert Message\r\n"; proAlarmNum += "18,"; txtAlarmSummary.Text += "19 \t\t Instant/Alert Mode Turn Off Acknowledgement\r\n"; proAlarmNum += "19,"; }
            if (chkBoxBtnPress.Checked)
            { txtAlarmSummary.Text += "23 \t\t Button Press Message\r\n"; proAlarmNum += "23,"; }

            commonFunctions.disableWaitPanel(wPan, this);
            return true;
        }

        /// <summary>
        /// Copies the checkbox state into nvram_Data.userTriggers and packs the array into the
        /// decimal mask in txtTRIG. It then saves every tagged control back into nvram_Data, using
        /// the same two passes as loadSettingstoWizard.
        /// </summary>
        private void wizardEquationChanges()
        {
            // This method clears entries 0 to 7. Entries 8 to 17 keep whatever was loaded.
            int x = 0;
            for (; x < 8; x++)
                nvram_Data.userTriggers[x] = false;
            nvram_Data.userTriggers[18] = chkBeep.Checked;
            nvram_Data.userTriggers[19] = chkIOLoop.Checked;
            nvram_Data.userTriggers[20] = chkBoxMessageAccuracy.Checked;
            nvram_Data.userTriggers[21] = chkBoxAccOn.Checked;
            nvram_Data.userTriggers[22] = chkBoxAccOff.Checked;
            nvram_Data.userTriggers[23] = chkBoxPosRpt.Checked;
            nvram_Data.userTriggers[24] = chkBoxSleepTime.Checked;
            // Entries 25 and 31 are forced on and 27 is forced off, whatever the matching
            // checkboxes show. Entry 30 follows chkBoxEmeMsg, which chkBoxEmeMsg_CheckedChanged
            // ties to chkBoxAck.
            nvram_Data.userTriggers[25] = true;
            nvram_Data.userTriggers[26] = chkBoxBtnPress.Checked;
            nvram_Data.userTriggers[27] = false;
            nvram_Data.userTriggers[28] = chkBoxEmeMsg.Checked;
            nvram_Data.userTriggers[29] = chkBoxAVnotifications.Checked;
            nvram_Data.userTriggers[30] = chkBoxEmeMsg.Checked;
            nvram_Data.userTriggers[31] = true;
            // Bit x of trVal mirrors userTriggers[x]. Entry 31 is set, so bit 31 is the int sign
            // bit and the text is negative. With only entries 25 and 31 true, trVal = 33554432 +
            // (-2147483648) = -2113929216. int.TryParse in loadSettingstoWizard reads that back,
            // and the same bit tests recover each entry.
            int trVal = 0;
            for (x = 0; x < nvram_Data.userTriggers.Length; x++)
            {
                if (nvram_Data.userTriggers[x])
                    trVal |= (1 << x);
                else
                    trVal &= ~(1 << x);
            }
            // txtTRIG sits in grpBoxAdtionalInfo with tag E4, so it must be set before the second
            // saveValue pass stores it.
            txtTRIG.Text = trVal.ToString();
            // Stored through the E1 [000] tag in the same second pass.
            txtLTO_status.Text = "custom";

            ArrayList myal = new ArrayList();
            getAllControls(ref myal, grpBox_400);
            getAllControls(ref myal, grpBox2);
            getAllControls(ref myal, grpBox3);
            remoteCommands = "";
            // The first pass covers the pages holding intervals, which are saved with minutes and
            // seconds units.
            commonFunctions.saveValue(myal, nvram_Data, Measurement.minutes, Measurement.seconds,false);

            myal = new ArrayList();
            getAllControls(ref myal, grpBox4);
            getAllControls(ref myal, grpBoxAdtionalInfo);
            commonFunctions.saveValue(myal, nvram_Data);
        }

        /// <summary>
        /// Undoes btnNext_Click using the same visible-page test. No branch handles grpBox2 or
        /// grpBox_400, because Back is disabled on step 1. None handles the summary either, because
        /// Back is disabled after the upload.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            if (grpBox3.Visible)
            {
                grpBox3.Visible = false;
                grpBox2.Visible = true;
                btnNext.Text = "Next >";
                lblSteps.Text = "Step 1 of " + totalSteps;
                grpBox2.Left = 12;
                grpBox2.Top = 12;
                btnBack.Enabled = false;
            }
            else if (grpBox4.Visible)
            {
                grpBox4.Visible = false;
                // Minimal units skip grpBox3, so from grpBox4 they return straight to the first
                // page.
                if (trackingMethod == Tracking_Method.monimul_no_GPS_chip) {
                    grpBox_400.Visible = true;
                    grpBox_400.Left = 12;
                    grpBox_400.Top = 12;
                    lblSteps.Text = "Step 1 of " + totalSteps;
                    btnBack.Enabled = false; 
                }
                else
                {
                    grpBox3.Visible = true;
                    grpBox3.Left = 12;
                    grpBox3.Top = 12;
                    lblSteps.Text = "Step 2 of " + totalSteps;
                }
            }
            else if (grpBox5.Visible)
            {
                grpBox5.Visible = false;
                grpBox4.Visible = true;
                grpBox4.Left = 12;
                grpBox4.Top = 12;
                if (trackingMethod == Tracking_Method.monimul_no_GPS_chip)
                    lblSteps.Text = "Step 2 of " + totalSteps;
                else
                lblSteps.Text = "Step 3 of " + totalSteps;
                // Leaving the upload step restores the Next label and its position.
                btnNext.Text = "Next >";
                btnNext.Left = 220;
            }
        }

        /// <summary>
        /// Closes with DialogResult.Cancel and skips wizardEquationChanges and the upload.
        /// </summary>
        private void btnCancle_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Shows grpBox2 as the first page and turns on the navigation buttons and step label. The
        /// step text here is fixed rather than built from totalSteps.
        /// </summary>
        private void btnRunNewWizard_Click(object sender, EventArgs e)
        {
            grpBox2.Visible = true;
            btnNext.Text = "Next >";
            btnNext.Enabled = true;
            btnBack.Enabled = true;
            lblSteps.Text = "Step 1 of 5";
            lblSteps.Visible = true;
            panSteps.Visible = true;
            grpBox2.Left = 12;
            grpBox2.Top = 12;
        }

        private void btnCopyClipboard_Click(object sender, EventArgs e)
        {
            // Copies the summary text, including its tab-separated columns.
            Clipboard.SetText(txtAlarmSummary.Text);
        }

        private void btnProgramAnotherDevice_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Widens or narrows both the form and the summary page in fixed steps. Opening runs while
        /// i &lt; 365 in steps of 10, so 37 steps add 370 pixels. Closing advances i by 15 and
        /// subtracts 15 pixels each pass.
        /// </summary>
        private void animatedOpenClose(bool open)
        {
            int totalWidthOpened = 365;
            int sensitivity = 10;
            int i;
            if (open)
            {
                for (i = 0; i < totalWidthOpened; i = i + sensitivity)
                {
                    this.Width = this.Width + sensitivity;
                    grpBoxSummary.Width = grpBoxSummary.Width + sensitivity;
                }
            }
            else 
            { 
                 for (i = 0; i < totalWidthOpened; i = i + sensitivity+5)
                { 
                    this.Width = this.Width - (sensitivity + 5);
                    grpBoxSummary.Width = grpBoxSummary.Width - (sensitivity + 5);
                } 
            }
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the LTOinfo dialog modally and disposes it after it closes.
            LTOinfo inf = new LTOinfo();
            inf.ShowDialog();
            inf.Dispose();
        }

        private void sleep(int milSec)
        {
            // Blocks the calling thread. On the UI thread, the window stops repainting for milSec
            // milliseconds.
            System.Threading.Thread.Sleep(milSec);
        }

        /// <summary>
        /// Ties the acknowledgement, cancel-emergency and loop-break options to instant messages.
        /// Turning instant messages on checks and enables all three, and turning them off clears
        /// and disables them. Changes made in code, as in loadSettingstoWizard and
        /// setDefaultsToUnusedItems, fire this handler too.
        /// </summary>
        private void chkBoxEmeMsg_CheckedChanged(object sender, EventArgs e)
        {
            if (chkBoxEmeMsg.Checked)
            {
                chkBoxAck.Checked = true;
                chkBoxAck.Enabled = true;
                chkCancelEmergency.Checked = true;
                chkCancelEmergency.Enabled = true;

                chkIOLoop.Checked = true;
                chkIOLoop.Enabled = true;
            }
            else
            {
                chkBoxAck.Checked = false;
                chkBoxAck.Enabled = false;
                chkCancelEmergency.Checked = false;
                chkCancelEmergency.Enabled = false;

                chkIOLoop.Checked = false;
                chkIOLoop.Enabled = false;
            }
        }

        private void btnInfoTracking_Click(object sender, EventArgs e)
        {
            Melravel.AdvanceMsgBox.show("this is a text. enjoy", "text", Melravel.AdvanceMsgBoxButtons.OK, Melravel.AdvanceMsgBoxImage.none);
        }

        private void llExit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Closes with the same OK result that Finish gives.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void popupIgnON_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows wiring help for the accessory sense input, with its picture, in small type.
            Melravel.AdvanceMsgBox.show("Connect the YELLOW Accessory wire to the vehicle accessory power, via a 1A fuse. (This may be connected to Vehicle Ignition voltage if Accessory power is unavailable). The Accessory (or ON/Off Sense) enables the IsatDock to automatically power on and off as the vehicle key is enabled."
                + Environment.NewLine + Environment.NewLine
                + "If this function is not required, this YELLOW Accessory wire MUST be also connected to the +VIN (RED wire).",
                "Ignition(Acc) ON", Melravel.AdvanceMsgBoxButtons.OK, Melravel.AdvanceMsgBoxImage.PDMS_IgnitionOn, Melravel.AdvanceMsgBoxFontSize.small);
        }

        private void popTrackBtn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Melravel.AdvanceMsgBoxImage trackImage = Melravel.AdvanceMsgBoxImage.IsatDOCK_TrackButton;
            // Models after Drive show the other track-button picture.
            if (@global.IsatDockModel > IsatDock_Model_Types.Drive)
                trackImage = Melravel.AdvanceMsgBoxImage.OC800_TrackButton;
            Melravel.AdvanceMsgBox.show("Track button", "Track button", Melravel.AdvanceMsgBoxButtons.OK, trackImage);
        }

        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the LED-notification help text under the title "Audible button pressing".
            Melravel.AdvanceMsgBox.show("When tracking events occur, such as instance/alert mode and acquiring a GPS fix, the unit will represent these states by changing the colour and flashing speed of the units LEDs.  If this function is turned OFF there will be no illumination of the units LEDs for these events",
                "Audible button pressing", Melravel.AdvanceMsgBoxButtons.OK, Melravel.AdvanceMsgBoxFontSize.small);
        }

        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Melravel.AdvanceMsgBox.show("When tracking events occur, such as instance/alert mode and acquiring a GPS fix, the unit will represent these states by changing the colour and flashing speed of the units LEDs.  If this function is turned OFF there will be no illumination of the units LEDs for these events",
                "Visual LED notification", Melravel.AdvanceMsgBoxButtons.OK, Melravel.AdvanceMsgBoxFontSize.small);
        }

        /// <summary>
        /// Colours the pages so the form background shows through. Top-level panels get translucent
        /// gray, and panels directly inside them get translucent white. Other controls at the
        /// second and third levels are made transparent. GroupBoxes at the top level aren't Panels
        /// and are left unchanged.
        /// </summary>
        private void designPanels()
        {
            foreach (Control c in this.Controls)
            {
                if (c is Panel)
                {
                    // An alpha of 120 out of 255 over gray lets the background image show through.
                    c.BackColor = Color.FromArgb(120, Color.Gray);
                    foreach (Control c2 in c.Controls)
                    {
                        if (c2 is Panel)
                        {
                            c2.BackColor = Color.FromArgb(150, Color.White);
                        }
                        else 
                        {
                            try
                            {
                                // Setting Transparent throws on controls that don't support a
                                // transparent back colour, such as text boxes. The empty catch
                                // leaves those unchanged.
                                c2.BackColor = Color.Transparent;
                            }
                            catch { }
                        }
                        foreach (Control c3 in c2.Controls)
                        {
                            try
                            {
                                c3.BackColor = Color.Transparent;
                            }
                            catch { }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Collects every non-Panel descendant with a non-empty Tag, depth first in Controls order.
        /// It descends only through Panel containers, so a GroupBox is tested as a leaf and its
        /// children are not visited. Each leaf is also made transparent where allowed, whether or
        /// not it is collected.
        /// </summary>
        private void getAllControls(ref ArrayList aList,Control c)
        {
            if (c.HasChildren)
            {
                foreach (Control x in c.Controls)
                {
                    if (x is Panel)
                        getAllControls(ref aList, x);
                    else
                    {
                        if (x.Tag != null && x.Tag.ToString() != "")
                            aList.Add(x);
                        try
                        {
                            x.BackColor = Color.Transparent;
                        }
                        catch { }
                    }
                }
            }
            else
            { }
        }

        /// <summary>
        /// Formats each non-empty line of remoteCommands as BRC NOREP, then the supervisor PIN
        /// setting, then the command in quotes, each line ending in a newline. For "A\r\nB", that
        /// gives two lines. They are shown in a read-only text box on a small modal form.
        /// </summary>
        private void btnShowRmtCmd_Click(object sender, EventArgs e)
        {
            string tempStr = "";
            string[] remoteCmdArray = remoteCommands.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            for (int x = 0; x < remoteCmdArray.Length; x++)
            {
                string str = remoteCmdArray[x];
                tempStr = tempStr + "BRC NOREP " + Falcon_Profiler.Properties.Settings.Default.supervisorPin + @" """ + str + @"""" + Environment.NewLine;  
            }

            TextBox txtBox = new TextBox();
            txtBox.Multiline = true;
            txtBox.ReadOnly = true;
            txtBox.Text = tempStr;
            txtBox.BackColor = Color.White;
            txtBox.ScrollBars = ScrollBars.Both;
            txtBox.Width = 500;
            txtBox.Height = 300;
            txtBox.Left = 10;
            txtBox.Top = 10;
            // The box shrinks to the measured text plus 15 by 25 pixels of padding, but never
            // grows past 500 by 300. Scroll bars cover any overflow.
            SizeF fitSize=new SizeF();
            using (var g = txtBox.CreateGraphics())
            {
                fitSize = g.MeasureString(tempStr, txtBox.Font);
                fitSize.Height += 25;
                fitSize.Width += 15;
            }
            if (fitSize.Width < txtBox.Width)
                txtBox.Width = (int)fitSize.Width;
            if (fitSize.Height < txtBox.Height)
                txtBox.Height = (int)fitSize.Height;

            Form frm = new Form();
            frm.MaximizeBox = false;
            frm.MinimizeBox = false;
            frm.FormBorderStyle = FormBorderStyle.FixedDialog;
            frm.Controls.Add(txtBox);
            frm.BackgroundImage = global::Falcon_Profiler.Properties.Resources.Background_Empty;
            frm.BackgroundImageLayout = ImageLayout.Stretch;
            // The form adds 30 by 50 pixels around the box.
            frm.Height = txtBox.Height + 50;
            frm.Width = txtBox.Width + 30;
            frm.ShowInTaskbar = false;
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Shared by both header boxes. A typed hyphen or space becomes an underscore and '@' is
        /// dropped, so typing "Trk 1-A" key by key gives "Trk_1_A". Pasted text doesn't raise
        /// KeyPress and isn't filtered.
        /// </summary>
        private void msgHeader_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '-' || e.KeyChar == ' ')
            {
                e.KeyChar = '_';
                e.Handled = false;
            }
            if (e.KeyChar == '@')
            {
                e.Handled = true;
            }
        }

    }
}
