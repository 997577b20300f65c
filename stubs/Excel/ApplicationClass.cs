// Stand-in for the Excel COM library: the application, holding its open workbooks.
namespace Excel
{
    public partial class ApplicationClass
    {
        private readonly Workbooks workbooks = new Workbooks();

        public Workbooks Workbooks
        {
            get { return workbooks; }
        }
    }
}
