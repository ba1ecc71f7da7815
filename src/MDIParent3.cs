namespace EVVOLIN
{
    /// <summary>
    /// The department window: the definitions editor on table bolum alone. Departments are added
    /// and deleted in the grid and stored with KAYDET.
    /// </summary>
    public class MDIParent3 : MDIParent2
    {
        public MDIParent3() : base("bolum")
        {
            Name = "MDIParent3";
            Text = "BÖLÜMLER";
        }
    }
}
