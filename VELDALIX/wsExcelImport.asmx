<%@ WebService Language="C#" Class="wsExcelImport" %>
