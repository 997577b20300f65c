// Stand-in for Word's automation interface _Document (Word is a COM program that cannot run here).
namespace Word
{
    public partial interface _Document
    {
        void PrintPreview();
        void SaveAs(ref object fileName, ref object fileFormat, ref object lockComments, ref object password, ref object addToRecentFiles, ref object writePassword, ref object readOnlyRecommended, ref object embedTrueTypeFonts, ref object saveNativePictureFormat, ref object saveFormsData, ref object saveAsAOCELetter);
        void Close(ref object saveChanges, ref object originalFormat, ref object routeDocument);
    }
}
