using Autodesk.AutoCAD.ApplicationServices;
using Autodesk.AutoCAD.DatabaseServices;
using Autodesk.AutoCAD.Runtime;
using C3DRoadMarkings.UI.Forms;
using System;
using System.IO;
using Exception = System.Exception;

namespace C3DRoadMarkings
{
    public class C3DEntry : IExtensionApplication
    {
        public void Initialize()
        { }

        public void Terminate()
        { }

        [CommandMethod("AddLongitudinalPattern")]
        public void AddLongitudinalMarkings()
        {
            try
            {
                LM markings = new LM();
                markings.ShowDialog();
            }
            catch (Exception e)
            { }
        }

        [CommandMethod("AddTransversePattern")]
        public void AddTransverseMarkings()
        {
            try
            {
                TM markings = new TM();
                markings.ShowDialog();
            }
            catch (Exception e)
            { }
        }

        [CommandMethod("AddHazardPattern")]
        public void AddHazardMarkings()
        {
            try
            {
                HM hzrd = new HM();
                hzrd.ShowDialog();
            }
            catch (Exception e)
            { }
        }

        [CommandMethod("AddBlockPattern")]
        public void AddBlockMarkings()
        {
            try
            {
                BM block = new BM();
                block.ShowDialog();
            }
            catch (Exception e)
            { }
        }

        [CommandMethod("AddArrowPattern")]
        public void AddArrowMarkings()
        {
            try
            {
                AM arrows = new AM();
                arrows.ShowDialog();
            }
            catch (Exception e)
            { }
        }

        [CommandMethod("AddDirectionalPattern")]
        public void AddDirectionalMarkings()
        {
            try
            {
                DM direction = new DM();
                direction.ShowDialog();
            }
            catch (Exception e)
            { }
        }

        [CommandMethod("AddAFacilityPattern")]
        public void AddFacilityMarkings()
        {
            try
            {
                FM facility = new FM();
                facility.ShowDialog();
            }
            catch (Exception ex)
            {
                StreamWriter file = File.AppendText(Path.Combine(Path.GetTempPath(), "temp.txt"));
                file.Write(ex.Message);
                file.Close();
            }
        }

        [CommandMethod("Add3DDrape")]
        public void Add3DDrape()
        {
            
        }
    }
}
