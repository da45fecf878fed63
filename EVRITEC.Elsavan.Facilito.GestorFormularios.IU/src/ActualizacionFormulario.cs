/*
 * Shows a small window that unpacks one module's template archive, shows a timed progress count,
 * and updates the menu from the unpacked template. The constructor wires the BackgroundWorker
 * handlers and stores the module name. When the form loads, it calls Actualizar first. Only if
 * that succeeds does it start the worker, reveal the accept button and read the template XML into
 * a Plantilla for GestorFormulariosCP.ActualizarMenu. The worker's progress and completion
 * handlers write to LblAvance, and the accept button closes the window and starts the executable
 * again.
 */
using System.IO;
using System.Windows.Forms;
using EVRITEC.Elsavan.Facilito.GestorFormularios.CP;

namespace EVRITEC.Elsavan.Facilito.GestorFormularios.IU
{
    using DevExpress.XtraEditors;
    using EVRITEC.Elsavan.ControlFacilito.EN;
    using EVRITEC.Elsavan.ControlFacilito.Utilitarios;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;

    public class ActualizacionFormulario : Form
    {
        #region Declaración de Variables
        private string ruta;
        private string modulo;
        /// <summary>
        /// Runs the progress count off the UI thread; its ProgressChanged and RunWorkerCompleted
        /// events come back on the thread that started it, so their handlers can set LblAvance
        /// directly.
        /// </summary>
        BackgroundWorker bw = new BackgroundWorker();
        private Label LblMensaje;
        private Label LblTitulo;
        private Label LblAvance;
        private Button BtnCerrar;
        #endregion

        #region Declaración del Constructor
        public ActualizacionFormulario(string modulo, string ruta)
        {
            InitializeComponent();
            
            // Needed because Bw_DoWork calls ReportProgress, which throws when
            // WorkerReportsProgress is false.
            bw.WorkerReportsProgress = true;
            bw.WorkerSupportsCancellation = true;
            bw.DoWork += Bw_DoWork;
            bw.ProgressChanged += Bw_ProgressChanged;
            bw.RunWorkerCompleted += Bw_RunWorkerCompleted;

            //asignación de datos
            this.modulo = modulo;
            
            // Blocks the creating thread for four seconds before the constructor returns, so the
            // window appears only after that delay.
            Thread.Sleep(4000);
        }

        public bool Actualizar()
        {
            // For a module named IVA this is XpathPlantillas + "IVA.zip"; it is unpacked into
            // XpathPlantillas itself, with CadenaMagica and true passed through to Descomprimir.
            string rutaPlantilla = VariablesGlobales.XpathPlantillas + modulo + ".zip";

            if (File.Exists(rutaPlantilla))
            {
                return UtilitariosCP.Descomprimir(rutaPlantilla, VariablesGlobales.XpathPlantillas, VariablesGlobales.CadenaMagica, true);
            }

            return UtilitariosCP.Descomprimir(rutaPlantilla, VariablesGlobales.XpathPlantillas, VariablesGlobales.CadenaMagica, true);
        }
      
        private void ActualizacionFormulario_Load(object sender, System.EventArgs e)
        {
            LblTitulo.Text = "Actualización Modulo: " + modulo;

            // On false, only the error box is shown, the accept button stays hidden and nothing is
            // read from disk.
            if (Actualizar())
            {
                // RunWorkerAsync returns at once, so the menu update below runs on the UI thread
                // while the count advances.
                bw.RunWorkerAsync();
                BtnCerrar.Visible = true;

                
                UtilitariosCP util = new UtilitariosCP();
                GestorFormulariosCP gestor = new GestorFormulariosCP();
                // The XML sits in a folder named after the module inside the folder the archive
                // was unpacked into, e.g. XpathPlantillas + "IVA\IVA.xml" for module IVA.
                string rutaXmlPlantilla = VariablesGlobales.XpathPlantillas + modulo + @"\" + modulo + ".xml";
                Plantilla plantilla = util.RecuperarXmlToObjeto<Plantilla>(rutaXmlPlantilla);
                gestor.ActualizarMenu(plantilla);

            }
            else
            {
                XtraMessageBox.Show(this ,"Hubo un error en la actualización de Formulario", "Alerta", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;
            // Ten steps of 100 ms each report 10, 20 and so on up to 100 percent, about one second
            // in all; cancellation is checked before each step and ends the loop with e.Cancel
            // set.
            for (int i = 1; i <= 10; ++i)
            {
                if (worker.CancellationPending == true)
                {
                    e.Cancel = true;
                    break;
                }
                else
                {
                    Thread.Sleep(100);
                    worker.ReportProgress(i*10);
                }
            }
        }

        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Cancelled is tested before Error, so a cancelled run shows ¡Cancelado! whatever
            // Error holds.
            if (e.Cancelled)
            {
                LblAvance.Text = "¡Cancelado!";
            }
            else if (e.Error != null)
            {
                LblAvance.Text = "Error: " + e.Error.Message;
            }
            else
            {
                LblAvance.Text = "¡Completado!";
            }
        }

        private void Bw_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            LblAvance.Text = e.ProgressPercentage.ToString() + "%";
        }


        private void BtnCerrar_Click(object sender, System.EventArgs e)
        {
            // Closing first and then starting a new process from Application.ExecutablePath makes
            // the program open again once the update is done.
            this.Close();
            System.Diagnostics.Process.Start(Application.ExecutablePath);
        }

        #endregion
        
        #region Codigo Generado Automaticamente

              /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LblMensaje = new System.Windows.Forms.Label();
            this.LblTitulo = new System.Windows.Forms.Label();
            this.LblAvance = new System.Windows.Forms.Label();
            this.BtnCerrar = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblMensaje
            // 
            this.LblMensaje.AutoSize = true;
            this.LblMensaje.Location = new System.Drawing.Point(44, 74);
            this.LblMensaje.Name = "LblMensaje";
            this.LblMensaje.Size = new System.Drawing.Size(196, 13);
            this.LblMensaje.TabIndex = 1;
            this.LblMensaje.Text = "Esta tarea puede tomar varios minutos...";
            // 
            // LblTitulo
            // 
            this.LblTitulo.AutoSize = true;
            this.LblTitulo.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTitulo.Location = new System.Drawing.Point(44, 24);
            this.LblTitulo.Name = "LblTitulo";
            this.LblTitulo.Size = new System.Drawing.Size(171, 17);
            this.LblTitulo.TabIndex = 2;
            this.LblTitulo.Text = "Actualización Modulo: ";
            // 
            // LblAvance
            // 
            this.LblAvance.AutoSize = true;
            this.LblAvance.Location = new System.Drawing.Point(285, 74);
            this.LblAvance.Name = "LblAvance";
            this.LblAvance.Size = new System.Drawing.Size(24, 13);
            this.LblAvance.TabIndex = 3;
            this.LblAvance.Text = "0 %";
            // 
            // BtnCerrar
            // 
            this.BtnCerrar.Location = new System.Drawing.Point(345, 96);
            this.BtnCerrar.Name = "BtnCerrar";
            this.BtnCerrar.Size = new System.Drawing.Size(75, 23);
            this.BtnCerrar.TabIndex = 4;
            this.BtnCerrar.Text = "Aceptar";
            this.BtnCerrar.UseVisualStyleBackColor = true;
            this.BtnCerrar.Click += new System.EventHandler(this.BtnCerrar_Click);
            this.BtnCerrar.Visible = false;
            // 
            // ActualizacionFormulario
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(422, 120);
            this.ControlBox = false;
            this.Controls.Add(this.BtnCerrar);
            this.Controls.Add(this.LblAvance);
            this.Controls.Add(this.LblTitulo);
            this.Controls.Add(this.LblMensaje);
            this.Name = "ActualizacionFormulario";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Actualización Formulario";
            this.Load += new System.EventHandler(this.ActualizacionFormulario_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        #endregion
    }
}
