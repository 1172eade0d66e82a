<%@ WebService Language="C#" Class="wsExcelImport1516" %>
