/*
 * Hosts a set of device display panels in a main panel with a navigation tree, and registers
 * itself for COM through the GUI container helpers. After initialization it sets up three
 * read-only observers for device variables: the number of digital outputs, the analog output type
 * and the local-controls menu. Their callbacks are moved onto the UI thread and stored. The tree
 * is built only once all three values have arrived, so the menu entries match the connected
 * device. The parameter displays all report edits through one shared OnDisplayChanged handler.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;


using SDKTYPELIBLib;

using CWGenericSDKModule;
using CWGuiControls;
using CWGuiControls.Container;
using CWGuiControls.GenericControl;

using SELBERO.DTM.General;
using SELBERO.DTM.UI.Controls;
using SELBERO.DTM.UI.Display;
using SELBERO.DTM.VARIKONTL;

namespace SELBERO.DTM.UI.Container 
{
	/// <summary>
	/// Summary description for ctrlConfiguration.
	/// </summary>
	[Guid(DtmConsts.CGUI_CLASSID_CONFIGURATION)]
	[ProgId(DtmConsts.CGUI_PROGID_CONFIGURATION)]
	[ComVisible(true)]
	
	public class ctrlConfiguration : ctrlBaseContainerWithTree, IXPObserverCallback
	{
		/// <summary>
		/// Runs when the assembly is registered for COM and hands the type to the container helper
		/// for GUI registration.
		/// </summary>
		[ComRegisterFunction]
		static void ComRegister(Type t)
		{
			CWFDTGuiContainer.ComRegisterGui(t);
		}

		/// <summary>
		/// Runs when the assembly is unregistered for COM and removes what ComRegister added.
		/// </summary>
		[ComUnregisterFunction]
		static void ComUnregister(Type t)
		{
			CWFDTGuiContainer.ComUnregisterGui(t);
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container			components = null;
		private ctrlDisplayAbout						ctrlDisplayAbout;
		private ctrlDisplayDeviceInfo					ctrlDisplayDeviceInfo;
		private ctrlDisplayTemperature					ctrlDisplayTemperature;
		private ctrlDisplayEvaluation					ctrlDisplayEvaluation;
		private ctrlDisplayMeasurement					ctrlDisplayMeasurement;
		private ctrlDisplayOutput						ctrlDisplayOutput1;
		private ctrlDisplayOutput						ctrlDisplayOutput2;
		private ctrlDisplayOutputAnalog					ctrlDisplayOutputAnalog;
		private ctrlDisplaySynchronisation				ctrlDisplaySynchronisation;
		private ctrlDisplayError						ctrlDisplayError;
		private ctrlDisplayLocalControls				ctrlDisplayLocalControls;
		private ctrlDisplayDistance						ctrlDisplayDistance;

		/// <summary>
		/// Stays 0 until OnInitialized assigns an id from GetNextId. DoOnUpdate matches the
		/// incoming iVariable against this id to tell which observer fired.
		/// </summary>
		private	int										m_NumDigitalOutputsId				= 0;
		private	int										m_AnalogOutputTypeId				= 0;
		private	int										m_MenuLocalControlsValidId			= 0;
		private ctrlDisplayDiagnosis ctrlDisplayDiagnosis;
		private ctrlDisplayService ctrlDisplayService;
		private ctrlDisplayTrend ctrlDisplayTrend;

		/// <summary>
		/// A value of -1 means no value has arrived yet. FillSelectionTree adds Output1 only when
		/// this is above 0 and Output2 only when it is above 1, so a value of 1 gives one output
		/// entry.
		/// </summary>
		private int										m_NumDigitalOutputs					= -1;
		/// <summary>
		/// Once true, DoOnUpdate ignores later value changes, so the first reported value is the
		/// one that shapes the tree.
		/// </summary>
		private bool									m_NumDigitalOutputsSet				= false;
		/// <summary>
		/// An empty string means the device has no analog output, and the tree then leaves out the
		/// analog output entry.
		/// </summary>
		private string									m_AnalogOutputType					= "";
		private bool									m_AnalogOutputTypeSet				= false;
		/// <summary>
		/// Holds the read result of the local-controls menu. It is only meaningful once
		/// m_MenuLocalControlsSet is true.
		/// </summary>
		private bool									m_MenuLocalControlsValid			= false;
		private bool									m_MenuLocalControlsSet				= false;

		public ctrlConfiguration()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Overwrite the default background colour
			this.BackColor					=	DtmConsts.CCOLOR_DEFBACKCOLOR;

			// Set variable for the write assistent handling
			DefaultWriteValueMode			=	enumWriteValueMode.wvmWithConfirmation;

			// Set the variables of the display elements
			ctrlDisplayAbout.SetDisplayName						( VAR.MenuAbout						.ToString ( ));
			// Each display binds to device data by the string form of a VAR member rather than by
			// a direct reference.
			ctrlDisplayAbout.VariableHeadline					= VAR.LabelDisplayInformation		.ToString ( );
			ctrlDisplayAbout.VariableDevice						= VAR.VarDeviceName					.ToString ( );
			ctrlDisplayAbout.VariableVersion					= VAR.VarDtmVersion					.ToString ( );
			ctrlDisplayAbout.VariableBuildDate					= VAR.VarDtmBuildDate				.ToString ( );

			base.SetHeaderVariables								( VAR.VarDeviceName					.ToString ( ), 
																  VAR.LabelDeviceDescription		.ToString ( ), 
																  VAR.VarDevicePicture				.ToString ( ));

			base.SetButtonVariables							( VAR.ButtonClose					.ToString ( ),
																  VAR.ButtonApply					.ToString ( ),
																  VAR.ButtonDiscard					.ToString ( ),
																  VAR.ButtonDefault					.ToString ( ));

			// Initialisation for the input and output can not be done within the constructor
			// therefore we use the method InitializeDisplay, for more details please
			// refer to the manual
			ctrlDisplayOutput1.InitializeDisplay    ( 1 );
			ctrlDisplayOutput2.InitializeDisplay    ( 2 );

			// Attach events for the parameter screens
			ctrlDisplayDeviceInfo.OnChanged			+= new DelegateOnChanged ( OnDisplayChanged );
			ctrlDisplayMeasurement.OnChanged		+= new DelegateOnChanged ( OnDisplayChanged );
			ctrlDisplayError.OnChanged				+= new DelegateOnChanged ( OnDisplayChanged );
			ctrlDisplayEvaluation.OnChanged			+= new DelegateOnChanged ( OnDisplayChanged );
			ctrlDisplayLocalControls.OnChanged		+= new DelegateOnChanged ( OnDisplayChanged );
			ctrlDisplayOutput1.OnChanged			+= new DelegateOnChanged ( OnDisplayChanged );
			ctrlDisplayOutput2.OnChanged			+= new DelegateOnChanged ( OnDisplayChanged );
			ctrlDisplayOutputAnalog.OnChanged		+= new DelegateOnChanged ( OnDisplayChanged );
			ctrlDisplaySynchronisation.OnChanged	+= new DelegateOnChanged ( OnDisplayChanged );
			// These are the ten displays wired to the shared change handler. About, Distance,
			// Diagnosis, Service and Trend get no OnChanged subscription.
			ctrlDisplayTemperature.OnChanged		+= new DelegateOnChanged ( OnDisplayChanged );
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) 
		{
			if( disposing && (components != null) ) 
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{			
			this.ctrlDisplayAbout = new SELBERO.DTM.UI.Display.ctrlDisplayAbout();
			this.ctrlDisplayDeviceInfo = new SELBERO.DTM.UI.Display.ctrlDisplayDeviceInfo();
			this.ctrlDisplayMeasurement = new SELBERO.DTM.UI.Display.ctrlDisplayMeasurement();
			this.ctrlDisplayTemperature = new SELBERO.DTM.UI.Display.ctrlDisplayTemperature();
			this.ctrlDisplayEvaluation = new SELBERO.DTM.UI.Display.ctrlDisplayEvaluation();
			this.ctrlDisplayOutput1 = new SELBERO.DTM.UI.Display.ctrlDisplayOutput();
			this.ctrlDisplayOutput2 = new SELBERO.DTM.UI.Display.ctrlDisplayOutput();
			this.ctrlDisplayOutputAnalog = new SELBERO.DTM.UI.Display.ctrlDisplayOutputAnalog();
			this.ctrlDisplaySynchronisation = new SELBERO.DTM.UI.Display.ctrlDisplaySynchronisation();
			this.ctrlDisplayError = new SELBERO.DTM.UI.Display.ctrlDisplayError();
			this.ctrlDisplayLocalControls = new SELBERO.DTM.UI.Display.ctrlDisplayLocalControls();
			this.ctrlDisplayDistance = new SELBERO.DTM.UI.Display.ctrlDisplayDistance();
			this.ctrlDisplayDiagnosis = new SELBERO.DTM.UI.Display.ctrlDisplayDiagnosis();
			this.ctrlDisplayService = new SELBERO.DTM.UI.Display.ctrlDisplayService();
			this.ctrlDisplayTrend = new SELBERO.DTM.UI.Display.ctrlDisplayTrend();
			this.pnlMain.SuspendLayout();
			// 
			// pnlMain
			// 
			this.pnlMain.Controls.Add(this.ctrlDisplayTrend);
			this.pnlMain.Controls.Add(this.ctrlDisplayService);
			this.pnlMain.Controls.Add(this.ctrlDisplayDiagnosis);
			this.pnlMain.Controls.Add(this.ctrlDisplayDistance);
			this.pnlMain.Controls.Add(this.ctrlDisplayLocalControls);
			this.pnlMain.Controls.Add(this.ctrlDisplayError);
			this.pnlMain.Controls.Add(this.ctrlDisplaySynchronisation);
			this.pnlMain.Controls.Add(this.ctrlDisplayOutputAnalog);
			this.pnlMain.Controls.Add(this.ctrlDisplayOutput2);
			this.pnlMain.Controls.Add(this.ctrlDisplayOutput1);
			this.pnlMain.Controls.Add(this.ctrlDisplayEvaluation);
			this.pnlMain.Controls.Add(this.ctrlDisplayTemperature);
			this.pnlMain.Controls.Add(this.ctrlDisplayMeasurement);
			this.pnlMain.Controls.Add(this.ctrlDisplayDeviceInfo);
			this.pnlMain.Controls.Add(this.ctrlDisplayAbout);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(664, 292);
			// 
			// ctrlDisplayAbout
			// 
			this.ctrlDisplayAbout.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlDisplayAbout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlDisplayAbout.Location = new System.Drawing.Point(0, 0);
			this.ctrlDisplayAbout.Name = "ctrlDisplayAbout";
			this.ctrlDisplayAbout.Size = new System.Drawing.Size(664, 292);
			this.ctrlDisplayAbout.TabIndex = 1;
			this.ctrlDisplayAbout.VariableBuildDate = "";
			this.ctrlDisplayAbout.VariableDevice = "";
			this.ctrlDisplayAbout.VariableHeadline = "";
			this.ctrlDisplayAbout.VariableVersion = "";
			// 
			// ctrlDisplayDeviceInfo
			// 
			this.ctrlDisplayDeviceInfo.AutoScroll = true;
			this.ctrlDisplayDeviceInfo.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlDisplayDeviceInfo.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlDisplayDeviceInfo.Location = new System.Drawing.Point(0, 0);
			this.ctrlDisplayDeviceInfo.Name = "ctrlDisplayDeviceInfo";
			this.ctrlDisplayDeviceInfo.Size = new System.Drawing.Size(664, 292);
			this.ctrlDisplayDeviceInfo.TabIndex = 2;
			// 
			// ctrlDisplayMeasurement
			// 
			this.ctrlDisplayMeasurement.AutoScroll = true;
			this.ctrlDisplayMeasurement.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlDisplayMeasurement.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlDisplayMeasurement.Location = new System.Drawing.Point(0, 0);
			this.ctrlDisplayMeasurement.Name = "ctrlDisplayMeasurement";
			this.ctrlDisplayMeasurement.Size = new System.Drawing.Size(664, 292);
			this.ctrlDisplayMeasurement.TabIndex = 8;
			this.ctrlDisplayMeasurement.Visible = false;
			// 
			// ctrlDisplayTemperature
			// 
			this.ctrlDisplayTemperature.AutoScroll = true;
			this.ctrlDisplayTemperature.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlDisplayTemperature.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlDisplayTemperature.Location = new System.Drawing.Point(0, 0);
			this.ctrlDisplayTemperature.Name = "ctrlDisplayTemperature";
			this.ctrlDisplayTemperature.Size = new System.Drawing.Size(664, 292);
			this.ctrlDisplayTemperature.TabIndex = 14;
			this.ctrlDisplayTemperature.Visible = false;
			// 
			// ctrlDisplayEvaluation
			// 
			this.ctrlDisplayEvaluation.AutoScroll = true;
			this.ctrlDisplayEvaluation.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlDisplayEvaluation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlDisplayEvaluation.Location = new System.Drawing.Point(0, 0);
			this.ctrlDisplayEvaluation.Name = "ctrlDisplayEvaluation";
			this.ctrlDisplayEvaluation.Size = new System.Drawing.Size(664, 292);
			this.ctrlDisplayEvaluation.TabIndex = 6;
			this.ctrlDisplayEvaluation.Visible = false;
			// 
			// ctrlDisplayOutput1
			// 
			this.ctrlDisplayOutput1.AutoScroll = true;
			this.ctrlDisplayOutput1.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlDisplayOutput1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlDisplayOutput1.Location = new System.Drawing.Point(0, 0);
			this.ctrlDisplayOutput1.Name = "ctrlDisplayOutput1";
			this.ctrlDisplayOutput1.Size = new System.Drawing.Size(664, 292);
			this.ctrlDisplayOutput1.TabIndex = 9;
			this.ctrlDisplayOutput1.Visible = false;
			// 
			// ctrlDisplayOutput2
			// 
			this.ctrlDisplayOutput2.AutoScroll = true;
			this.ctrlDisplayOutput2.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlDisplayOutput2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlDisplayOutput2.Location = new System.Drawing.Point(0, 0);
			this.ctrlDisplayOutput2.Name = "ctrlDisplayOutput2";
			this.ctrlDisplayOutput2.Size = new System.Drawing.Size(664, 292);
			this.ctrlDisplayOutput2.TabIndex = 10;
			this.ctrlDisplayOutput2.Visible = false;
			// 
			// ctrlDisplayOutputAnalog
			// 
			this.ctrlDisplayOutputAnalog.AutoScroll = true;
			this.ctrlDisplayOutputAnalog.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlDisplayOutputAnalog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlDisplayOutputAnalog.Location = new System.Drawing.Point(0, 0);
			this.ctrlDisplayOutputAnalog.Name = "ctrlDisplayOutputAnalog";
			this.ctrlDisplayOutputAnalog.Size = new System.Drawing.Size(664, 292);
			this.ctrlDisplayOutputAnalog.TabIndex = 11;
			this.ctrlDisplayOutputAnalog.Visible = false;
			// 
			// ctrlDisplaySynchronisation
			// 
			this.ctrlDisplaySynchronisation.AutoScroll = true;
			this.ctrlDisplaySynchronisation.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlDisplaySynchronisation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlDisplaySynchronisation.Location = new System.Drawing.Point(0, 0);
			this.ctrlDisplaySynchronisation.Name = "ctrlDisplaySynchronisation";
			this.ctrlDisplaySynchronisation.Size = new System.Drawing.Size(664, 292);
			this.ctrlDisplaySynchronisation.TabIndex = 13;
			this.ctrlDisplaySynchronisation.Visible = false;
			// 
			// ctrlDisplayError
			// 
			this.ctrlDisplayError.AutoScroll = true;
			this.ctrlDisplayError.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlDisplayError.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlDisplayError.Location = new System.Drawing.Point(0, 0);
			this.ctrlDisplayError.Name = "ctrlDisplayError";
			this.ctrlDisplayError.Size = new System.Drawing.Size(664, 292);
			this.ctrlDisplayError.TabIndex = 5;
			this.ctrlDisplayError.Visible = false;
			// 
			// ctrlDisplayLocalControls
			// 
			this.ctrlDisplayLocalControls.AutoScroll = true;
			this.ctrlDisplayLocalControls.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlDisplayLocalControls.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlDisplayLocalControls.Location = new System.Drawing.Point(0, 0);
			this.ctrlDisplayLocalControls.Name = "ctrlDisplayLocalControls";
			this.ctrlDisplayLocalControls.Size = new System.Drawing.Size(664, 292);
			this.ctrlDisplayLocalControls.TabIndex = 7;
			this.ctrlDisplayLocalControls.Visible = false;
			// 
			// ctrlDisplayDistance
			// 
			this.ctrlDisplayDistance.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlDisplayDistance.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlDisplayDistance.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.ctrlDisplayDistance.Location = new System.Drawing.Point(0, 0);
			this.ctrlDisplayDistance.Name = "ctrlDisplayDistance";
			this.ctrlDisplayDistance.Size = new System.Drawing.Size(664, 292);
			this.ctrlDisplayDistance.TabIndex = 4;
			this.ctrlDisplayDistance.Visible = false;
			// 
			// ctrlDisplayDiagnosis
			// 
			this.ctrlDisplayDiagnosis.AutoScroll = true;
			this.ctrlDisplayDiagnosis.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlDisplayDiagnosis.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlDisplayDiagnosis.Location = new System.Drawing.Point(0, 0);
			this.ctrlDisplayDiagnosis.Name = "ctrlDisplayDiagnosis";
			this.ctrlDisplayDiagnosis.Size = new System.Drawing.Size(664, 292);
			this.ctrlDisplayDiagnosis.TabIndex = 3;
			this.ctrlDisplayDiagnosis.Visible = false;
			// 
			// ctrlDisplayService
			// 
			this.ctrlDisplayService.AutoScroll = true;
			this.ctrlDisplayService.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlDisplayService.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlDisplayService.Location = new System.Drawing.Point(0, 0);
			this.ctrlDisplayService.Name = "ctrlDisplayService";
			this.ctrlDisplayService.Size = new System.Drawing.Size(664, 292);
			this.ctrlDisplayService.TabIndex = 12;
			this.ctrlDisplayService.Visible = false;
			// 
			// ctrlDisplayTrend
			// 
			this.ctrlDisplayTrend.ClipRectangle = new System.Drawing.Rectangle(0, 0, 0, 0);
			this.ctrlDisplayTrend.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlDisplayTrend.Location = new System.Drawing.Point(0, 0);
			this.ctrlDisplayTrend.Name = "ctrlDisplayTrend";
			this.ctrlDisplayTrend.Size = new System.Drawing.Size(664, 292);
			this.ctrlDisplayTrend.TabIndex = 15;
			this.ctrlDisplayTrend.Visible = false;
			// 
			// ctrlConfiguration
			// 
			this.Name = "ctrlConfiguration";
			this.Size = new System.Drawing.Size(832, 448);
			this.pnlMain.ResumeLayout(false);

		}
		#endregion

		// Build up the menu tree structure
		// notice that the structure may be dynamic, i.e. may vary dependening
		// on the device type!
		private bool	m_TreeFilled			=	false;

		/// <summary>
		/// Adds the entries at level 0 or as children at level 1. The Parameter and Measurement
		/// labels also pass their first child's menu as a third argument. Entries for outputs,
		/// analog output and local controls depend on the values the observers delivered.
		/// </summary>
		private void FillSelectionTree ( )
		{
			// DoOnUpdate calls this again on every later update once all three flags are set, so
			// this guard keeps the tree from being built twice.
			if ( m_TreeFilled == true )
				return;

			m_TreeFilled = true;

			AddTreeItem ( VAR.MenuOverview.ToString ( ),							0 );

			AddTreeItem ( VAR.LabelParameter.ToString ( ),							0,VAR.MenuMeasurement.ToString ( ));

			AddTreeItem ( VAR.MenuMeasurement.ToString ( ),							1 );
			AddTreeItem ( VAR.MenuTemperature.ToString ( ),							1 );
			AddTreeItem ( VAR.MenuEvaluation.ToString ( ),							1 );
			// Worked example: with 2 outputs both Output1 and Output2 are added. With 0, or with
			// the -1 default, neither is added.
			if ( m_NumDigitalOutputs > 0 )
			{
				AddTreeItem ( VAR.MenuOutput1.ToString ( ),							1 );
				if ( m_NumDigitalOutputs > 1 )
				{
					AddTreeItem ( VAR.MenuOutput2.ToString ( ),						1 );
				}
			}
			if ( m_AnalogOutputType != "" )
			{
				AddTreeItem ( VAR.MenuOutputAnalog.ToString ( ),					1 );
			}
			AddTreeItem ( VAR.MenuSynchronisation.ToString ( ),						1 );
			AddTreeItem ( VAR.MenuError.ToString ( ),								1 );
			if ( m_MenuLocalControlsValid )
			{
				AddTreeItem ( VAR.MenuLocalControls.ToString ( ),					1 );
			}

			AddTreeItem ( VAR.LabelMeasurement.ToString ( ),						0,VAR.MenuDistance.ToString ( ));

			AddTreeItem ( VAR.MenuDistance.ToString ( ),							1 );
			AddTreeItem ( VAR.MenuTrend.ToString ( ),								1 );

			AddTreeItem ( VAR.MenuDiagnosis.ToString ( ),							0 );
			AddTreeItem ( VAR.MenuService.ToString ( ),								0 );

			AddTreeItem ( VAR.MenuAbout.ToString ( ),								0 );

			// Opens the overview display as soon as the tree exists.
			ShowDisplay ( VAR.MenuOverview.ToString ( ));
		}

		#region Initialize the observers
		/// <summary>
		/// The base initialization runs first, and then the three observers are registered. Each
		/// gets a fresh id and is stored under the string form of that id. Each names this control
		/// as the callback target, so results come back through OnUpdate.
		/// </summary>
		protected override void OnInitialized()
		{
			base.OnInitialized ( );

			#region Dynamic number off outputs
			m_NumDigitalOutputsId = SDKComponentObserverDesc.GetNextId ( );
			ComponentManager.AddComponent ( m_NumDigitalOutputsId.ToString ( ),
				// Create an SDK observer
				new CWSingleObserver (
				// SDK read accesss
				enumSDKAccessType.SDKREADONLYACCESS, 
				// Attribute to observe
				VAR.VarDeviceNumOutputDigital.ToString ( ),
				// If variable has changed, inform this object
				this,
				// This is the identifier
				m_NumDigitalOutputsId,
				// Only send update message to this object while
				// the attribute has been changed
				enumSDKStdAttributeObserver.enumSDKStdAttributeObserverValue ) );
			#endregion

			#region Dynamic analog output
			m_AnalogOutputTypeId = SDKComponentObserverDesc.GetNextId ( );
			ComponentManager.AddComponent ( m_AnalogOutputTypeId.ToString ( ),
				// Create an SDK observer
				new CWSingleObserver (
				// SDK read accesss
				enumSDKAccessType.SDKREADONLYACCESS, 
				// Attribute to observe
				VAR.VarDeviceAnalogOutputType.ToString ( ),
				// If variable has changed, inform this object
				this,
				// This is the identifier
				m_AnalogOutputTypeId,
				// Only send update message to this object while
				// the attribute has been changed
				enumSDKStdAttributeObserver.enumSDKStdAttributeObserverValue ) );
			#endregion

			#region Dynamic local controls
			// Unlike the two observers above, this one reports a READRESULT rather than a value
			// change. DoOnUpdate therefore handles it in a separate case.
			m_MenuLocalControlsValidId = SDKComponentObserverDesc.GetNextId ( );
			ComponentManager.AddComponent ( m_MenuLocalControlsValidId.ToString ( ),
				// Create an SDK observer
				new CWSingleObserver (
				// SDK read accesss
				enumSDKAccessType.SDKREADONLYACCESS, 
				// Attribute to observe
				VAR.MenuLocalControls.ToString ( ),
				// If variable has changed, inform this object
				this,
				// This is the identifier
				m_MenuLocalControlsValidId,
				// Only send update message to this object while
				// the attribute has been read
				enumSDKStdAttributeObserver.READRESULT ) );
			#endregion
		}
		#endregion

		#region React on changes of the observed variables

		/// <summary>
		/// Drops callbacks that arrive after disposal. Callbacks from another thread are queued
		/// with BeginInvoke and return at once, so DoOnUpdate runs later on the UI thread.
		/// </summary>
		void IXPObserverCallback.OnUpdate ( int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			if ( IsDisposed == true )
				return;

			if ( InvokeRequired == true )
			{
				// Windows Forms are not thread safe, we must not access the user interface directly
				// but we have to use the control.BeginInvoke method
				BeginInvoke ( new DoOnUpdateDelegate ( DoOnUpdate ), new object [] { iVariable, enObserver, newValue } );
				return;
			}
			
			DoOnUpdate ( iVariable, enObserver, newValue );
		}

		private delegate void	DoOnUpdateDelegate ( int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);

		/// <summary>
		/// Records the value for the observer identified by iVariable and enObserver. It then
		/// builds the tree once all three values are present.
		/// </summary>
		private void DoOnUpdate ( int iVariable, enumSDKStdAttributeObserver enObserver, object newValue)
		{
			switch ( enObserver)
			{
				case enumSDKStdAttributeObserver.enumSDKStdAttributeObserverValue:
					// Both the id and the unset flag must match. A repeated notification for the
					// same id, or one for an unknown id, changes nothing.
					if ( iVariable == m_NumDigitalOutputsId && m_NumDigitalOutputsSet == false)
					{
						m_NumDigitalOutputs			= ToolFunctions.ToInt ( newValue );
						m_NumDigitalOutputsSet		= true;
					}
					else if ( iVariable == m_AnalogOutputTypeId && m_AnalogOutputTypeSet == false)
					{
						// Any non-empty text, even whitespace, later makes the analog output entry
						// appear.
						m_AnalogOutputType			= newValue.ToString ( );
						m_AnalogOutputTypeSet		= true;
					}
				break;

				case enumSDKStdAttributeObserver.READRESULT:
					if ( iVariable == m_MenuLocalControlsValidId )
					{
						// newValue must be a boxed bool here; any other type makes the cast throw.
						m_MenuLocalControlsValid	= (bool) newValue;
						m_MenuLocalControlsSet		= true;
					}
				break;
			}

			// All three flags are required. If one observer never reports, the tree stays empty
			// and no display is shown.
			if ( m_AnalogOutputTypeSet == true && m_NumDigitalOutputsSet == true && m_MenuLocalControlsSet == true)
			{
				FillSelectionTree ( );
			}
		}

		#endregion
	}
}
