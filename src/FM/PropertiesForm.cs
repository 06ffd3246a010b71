/*
 * Dialog for adding or editing a feature or a group. The two-argument constructor prepares an add
 * dialog under a parent node, and the five-argument constructor fills the fields from an existing
 * node and locks them when its diagram is or has an instance. Submit or Enter runs ValidateInput,
 * which checks the name and cardinality and stores the result in cardMin and cardMax. Only then is
 * DialogResult set to OK, after which the caller reads name.Text, featureSelected and those
 * fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace FM
{
	public class PropertiesForm : System.Windows.Forms.Form
	{
        private System.Windows.Forms.Label prompt;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        public System.Windows.Forms.TextBox name;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.CheckBox featureSelected;
        private System.Windows.Forms.CheckBox infinite;
        private System.Windows.Forms.NumericUpDown cardinalityMin;
        private System.Windows.Forms.NumericUpDown cardinalityMax;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Used by ValidateInput for the name-uniqueness lookups; the parameterless constructor
        /// leaves it null.
        /// </summary>
        private DNode parentNode;
        /// <summary>
        /// Stays null in add mode, which ValidateInput uses to tell adding from editing.
        /// </summary>
        private DNode currentNode;
        private bool isFeature;
        /// <summary>
        /// Filled only by ValidateInput; cardMax is -1 for infinite, the same convention as
        /// NodeCardinality.Max.
        /// </summary>
        public int cardMax,cardMin;

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
                components.Dispose();
            base.Dispose( disposing );
        }
        
        #region Windows Form Designer generated code

        /// <summary>
        /// The Cancel button closes the dialog through its DialogResult, while Submit goes through
        /// button1_Click. cardinalityMax has a Minimum and Value of 1, so a maximum of 0 cannot be
        /// entered.
        /// </summary>
        private void InitializeComponent()
        {
        this.prompt = new System.Windows.Forms.Label();
        this.button1 = new System.Windows.Forms.Button();
        this.button2 = new System.Windows.Forms.Button();
        this.name = new System.Windows.Forms.TextBox();
	    this.cardinalityMin = new System.Windows.Forms.NumericUpDown();
        this.cardinalityMax = new System.Windows.Forms.NumericUpDown();
        this.label1 = new System.Windows.Forms.Label();
        this.label2 = new System.Windows.Forms.Label();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.infinite = new System.Windows.Forms.CheckBox();
        this.featureSelected = new System.Windows.Forms.CheckBox();
        ((System.ComponentModel.ISupportInitialize)(this.cardinalityMin)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.cardinalityMax)).BeginInit();
        this.groupBox1.SuspendLayout();
        this.SuspendLayout();
        // 
        // prompt
        // 
        this.prompt.AutoSize = true;
        this.prompt.Location = new System.Drawing.Point(17, 11);
        this.prompt.Name = "prompt";
        this.prompt.Size = new System.Drawing.Size(38, 13);
        this.prompt.TabIndex = 0;
        this.prompt.Text = "Name:";
        // 
        // button1
        // 
        this.button1.Location = new System.Drawing.Point(29, 132);
        this.button1.Name = "button1";
        this.button1.Size = new System.Drawing.Size(75, 23);
        this.button1.TabIndex = 5;
        this.button1.Text = "Submit";
        this.button1.UseVisualStyleBackColor = true;
        this.button1.Click += new System.EventHandler(this.button1_Click);
        // 
        // button2
        // 
        this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.button2.Location = new System.Drawing.Point(140, 132);
        this.button2.Name = "button2";
        this.button2.Size = new System.Drawing.Size(75, 23);
        this.button2.TabIndex = 6;
        this.button2.Text = "Cancel";
        this.button2.UseVisualStyleBackColor = true;
        // 
        // name
        // 
        this.name.Location = new System.Drawing.Point(83, 8);
        this.name.Name = "name";
        this.name.Size = new System.Drawing.Size(146, 20);
        this.name.TabIndex = 1;
        this.name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PropertiesForm_KeyPress);
        // 
        // cardinalityMin
        // 
        this.cardinalityMin.Location = new System.Drawing.Point(63, 14);
        this.cardinalityMin.Name = "cardinalityMin";
        this.cardinalityMin.Size = new System.Drawing.Size(34, 20);
        this.cardinalityMin.TabIndex = 2;
        this.cardinalityMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PropertiesForm_KeyPress);
        // 
        // cardinalityMax
        // 
        this.cardinalityMax.Location = new System.Drawing.Point(63, 40);
        this.cardinalityMax.Minimum = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.cardinalityMax.Name = "cardinalityMax";
        this.cardinalityMax.Size = new System.Drawing.Size(34, 20);
        this.cardinalityMax.TabIndex = 3;
        this.cardinalityMax.Value = new decimal(new int[] {
        1,
        0,
        0,
        0});
        this.cardinalityMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PropertiesForm_KeyPress);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(6, 16);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(45, 13);
        this.label1.TabIndex = 11;
        this.label1.Text = "Minimal:";
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(6, 42);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(48, 13);
        this.label2.TabIndex = 12;
        this.label2.Text = "Maximal:";
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.infinite);
        this.groupBox1.Controls.Add(this.cardinalityMin);
        this.groupBox1.Controls.Add(this.label2);
        this.groupBox1.Controls.Add(this.cardinalityMax);
        this.groupBox1.Controls.Add(this.label1);
        this.groupBox1.Location = new System.Drawing.Point(20, 34);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(209, 69);
        this.groupBox1.TabIndex = 14;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Cardinality:";
        // 
        // infinite
        // 
        this.infinite.AutoSize = true;
        this.infinite.Location = new System.Drawing.Point(120, 42);
        this.infinite.Name = "infinite";
        this.infinite.Size = new System.Drawing.Size(57, 17);
        this.infinite.TabIndex = 13;
        this.infinite.Text = "Infinite";
        this.infinite.UseVisualStyleBackColor = true;
        this.infinite.CheckedChanged += new System.EventHandler(this.infinite_CheckedChanged);
        // 
        // featureSelected
        // 
        this.featureSelected.AutoSize = true;
        this.featureSelected.Location = new System.Drawing.Point(20, 109);
        this.featureSelected.Name = "featureSelected";
        this.featureSelected.Size = new System.Drawing.Size(156, 17);
        this.featureSelected.TabIndex = 4;
        this.featureSelected.Text = "feature selected in instance";
        this.featureSelected.UseVisualStyleBackColor = true;
        this.featureSelected.Visible = false;
        this.featureSelected.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PropertiesForm_KeyPress);
        // 
        // PropertiesForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(243, 165);
        this.Controls.Add(this.featureSelected);
        this.Controls.Add(this.name);
        this.Controls.Add(this.button2);
        this.Controls.Add(this.button1);
        this.Controls.Add(this.prompt);
        this.Controls.Add(this.groupBox1);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "PropertiesForm";
        this.Text = "Properties";
        this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.PropertiesForm_KeyPress);
        this.Load += new System.EventHandler(this.PropertiesForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.cardinalityMin)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.cardinalityMax)).EndInit();
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();

        }
        #endregion

        public PropertiesForm()
        {
            InitializeComponent();
            parentNode=null;
            isFeature=false;
            this.Text="Until it sleeps";
        }

        public PropertiesForm(DNode parentNode, bool isFeature) 
		{
            InitializeComponent();
            currentNode=null;
            this.parentNode=parentNode;
            this.isFeature=isFeature;
            featureSelected.Visible=false;
            // Groups have no name, so the name box and its label are hidden.
            if(isFeature) 
			{
                this.Text="Add new feature";
            }
			else 
			{
                this.Text="Add new group";
                name.Visible=false;
                prompt.Visible=false;
            }
		}

        public PropertiesForm(DNode currentNode, string name, int cardinalityMin, int cardinalityMax, bool isFeature) 
		{
            InitializeComponent();
            this.name.Text=name;
            // A Diagram node is checked directly; any other node is checked through its Diagram.
            // Existing instances make the name read-only.
            if(currentNode.GetType()==typeof(Diagram)) 
			{
                if(((Diagram)currentNode).IsInstance || ((Diagram)currentNode).HasInstance) 
				{
                    this.name.ReadOnly=true;
                }
            }
			else 
			{
                if(currentNode.Diagram.IsInstance || currentNode.Diagram.HasInstance) 
				{
                    this.name.ReadOnly=true;
                }
            }
		            
            this.cardinalityMin.Value=cardinalityMin;
            
            // A value of -1 means infinite: the max box is set to its minimum of 1 and disabled,
            // and infinite is checked.
            if(cardinalityMax==-1) 
			{
                this.cardinalityMax.Value=1;
                this.cardinalityMax.Enabled=false;
                infinite.Checked=true;
            }
			else 
			{
                this.cardinalityMax.Value=cardinalityMax;
            }
    
            this.currentNode=currentNode;
            parentNode=(DNode) currentNode.Parent;
            this.isFeature=isFeature;
            featureSelected.Visible=false;
    
            if(isFeature) 
			{
                this.Text="Feature properties";                
                // The cast relies on callers passing isFeature only for DFeature nodes.
                DFeature feature=(DFeature) this.currentNode;
                if(feature.Diagram.IsInstance) 
				{
                    featureSelected.Visible=true;
                    featureSelected.Checked=feature.Selected;
                }
            }
			else 
			{
                this.Text="Group properties";
                this.name.Visible=false;
                prompt.Visible=false;
            }
    
            // Cardinality is locked once the diagram is or has an instance.
            if(this.currentNode.Diagram.IsInstance || this.currentNode.Diagram.HasInstance) 
			{
                this.cardinalityMin.Enabled=false;
                this.cardinalityMax.Enabled=false;
                infinite.Enabled=false;
            }
        }
    
        public bool ValidateInput()
        {
            if(isFeature && name.Text.Equals("")) 
			{
                MessageBox.Show("Please fill in the name","No name set",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                name.Focus();
                return false;
            }
            if(isFeature && !name.ReadOnly)
			{
                // The uniqueness checks run only for a new feature or a changed name, so saving an
                // unchanged name passes.
                if(currentNode==null || (currentNode!=null && currentNode.Name!=name.Text))
				{
                    if(parentNode.GetChild(name.Text)!=null)
					{
                        MessageBox.Show("Feature or group with this name already exists in this branch. Please pick some another name.","Name is not unique",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                        return false;
                    }
                    // This runs after GetChild, so it only triggers when GetChild found nothing
                    // but GetChildFeature does.
                    if(isFeature && parentNode.GetChildFeature(name.Text)!=null)
					{
                        MessageBox.Show("Feature with this name already exists in this branch. Please pick some another name.","Name is not unique",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                        return false;
                    }    
                }            
            }
            // Values are read even from disabled boxes; the infinite checkbox decides whether
            // cardMax becomes -1.
            cardMin=(int) cardinalityMin.Value;
            if(infinite.Checked) 
			{
                cardMax=-1;
            }
			else 
			{
                cardMax =(int) cardinalityMax.Value;
            }
            // For example, min 3 and max 2 are rejected, while an infinite maximum skips this
            // check.
            if(cardMax!=-1 && cardMax<cardMin)
			{
                MessageBox.Show("Maximal cardinality must be greater or equal comparing to the minimal cardinality.","Cardinality problem",MessageBoxButtons.OK,MessageBoxIcon.Warning);
                return false;
            }
            return true;
        }

        private void button1_Click(object sender, System.EventArgs e)
		{
            // Invalid input leaves DialogResult unset, so the dialog stays open for correction.
            if(ValidateInput()) 
			{
                DialogResult=DialogResult.OK;
            }
		}

        private void PropertiesForm_Load(object sender, System.EventArgs e)
		{
            
		}

        /// <summary>
        /// Wired to the form and to the name, cardinality and featureSelected controls, so Enter
        /// submits and Escape cancels from those controls.
        /// </summary>
        private void PropertiesForm_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
            if(e.KeyChar=='\r') 
			{//enter
                button1_Click(null, null);
            }
			else if(e.KeyChar==27) 
			{//esc
                DialogResult=DialogResult.Cancel;
            }	
		}

        /// <summary>
        /// Keeps the max box disabled while the maximum is infinite.
        /// </summary>
        private void infinite_CheckedChanged(object sender, System.EventArgs e) 
		{
            if(infinite.Checked) 
			{
                cardinalityMax.Enabled=false;

            }
			else 
			{
                cardinalityMax.Enabled=true;
            }
		}	
	}
}
