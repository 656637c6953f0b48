/*
 * A small Windows Forms window with four stacked buttons that start, stop or restart a fixed set
 * of programs from hard-coded paths, reporting each outcome in a message box. Launch changes the
 * process-wide current directory before each start so that the started program inherits it as its
 * working directory. Kill and Restart find running programs by process name. Every handler catches
 * any exception and shows its message instead of letting it reach the form.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

public class VhpToolsForm : Form
{
    public VhpToolsForm()
    {
        this.Text = "VHP TOOL";
        Size = new System.Drawing.Size(250, 200);
        
        TableLayoutPanel table = new TableLayoutPanel();
        table.Dock = DockStyle.Fill;
        table.ColumnCount = 1;
        // One column and four rows. Each button below goes into its own row through the (control,
        // column, row) arguments.
        table.RowCount = 4;
        
        this.Controls.Add(table);
        
        Button btnVhpLauncher = new Button();
        btnVhpLauncher.Text = "LAUNCH";
        btnVhpLauncher.Click += VhpLauncher_Click;
        table.Controls.Add(btnVhpLauncher, 0, 0);
        
        Button btnVhpKiller = new Button();
        btnVhpKiller.Text = "KILL";
        btnVhpKiller.Click += VhpKiller_Click;
        table.Controls.Add(btnVhpKiller, 0, 1);
        
        Button btnVhpRestart = new Button();
        btnVhpRestart.Text = "RESTART";
        btnVhpRestart.Click += VhpRestart_Click;
        table.Controls.Add(btnVhpRestart, 0, 2);
        
        Button btnAbout = new Button();
        btnAbout.Text = "About";
        btnAbout.Click += About_Click;
        table.Controls.Add(btnAbout, 0, 3);
    }
    
    private void VhpLauncher_Click(object sender, EventArgs e)
    {
        try
        {
            // The current directory is shared by the whole process and is not restored afterwards,
            // so it stays at the last folder set, even after an error.
            Directory.SetCurrentDirectory(@"C:\e1-vhp\VHPPRINT");
            Process.Start("VHPPrintService.exe");
            
            Directory.SetCurrentDirectory(@"C:\OpenEdge\bin");
            Process.Start("prowin32.exe", @"-pf c:\e1-vhp\config\vhpAS.pf -ini c:\e1-vhp\config\vhpAS.ini -p e1-vhpstart.p -Wa -wpp");
            // Started after prowin32 with no directory change, so it also inherits the bin folder
            // as its working directory.
            Process.Start("_mprosrv", @"C:\e1-vhp\localDB\vhp -N TCP -H localhost -S 2600");
            MessageBox.Show("VHP launched successfully.");
        }
        catch (Exception ex)
        {
            MessageBox.Show("Error launching VHP programs: " + ex.Message);
        }
    }
    
    private void VhpKiller_Click(object sender, EventArgs e)
    {
        try
        {
            // Matches by process name without the .exe extension, and an empty array just skips
            // the loop. The first Kill that throws skips the remaining kills and the success
            // message.
            Process[] processes = Process.GetProcessesByName("VHPPrintService");
            foreach (Process process in processes)
            {
                process.Kill();
            }
            
            processes = Process.GetProcessesByName("prowin32");
            foreach (Process process in processes)
            {
                process.Kill();
            }
            MessageBox.Show("VHP terminated successfully.");
        }
        catch (Exception ex)
        {
            MessageBox.Show("Error terminating programs: " + ex.Message);
        }
    }
    
    private void VhpRestart_Click(object sender, EventArgs e)
    {
        try
        {
            Process[] processes = Process.GetProcessesByName("VHPPrintService");
            foreach (Process process in processes)
            {
                process.Kill();
            }
            
            processes = Process.GetProcessesByName("prowin32");
            foreach (Process process in processes)
            {
                process.Kill();
            }
            // Starts the same two programs that Kill stops, in the same order and from the same
            // folders as Launch.
            Directory.SetCurrentDirectory(@"C:\e1-vhp\VHPPRINT");
            Process.Start("VHPPrintService.exe");
            
            Directory.SetCurrentDirectory(@"C:\OpenEdge\bin");
            Process.Start("prowin32.exe", @"-pf c:\e1-vhp\config\vhpAS.pf -ini c:\e1-vhp\config\vhpAS.ini -p e1-vhpstart.p -Wa -wpp");
            MessageBox.Show("VHP restarted successfully.");
        }
        catch (Exception ex)
        {
            MessageBox.Show("Error restarting VHP programs: " + ex.Message);
        }
    }
    private void About_Click(object sender, EventArgs e)
    {
        MessageBox.Show("Made by Pelrolix :D");
    }
    
    static public void Main()
    {
        // Runs the message loop on the calling thread until the form is closed.
        Application.Run(new VhpToolsForm());
    }
}
