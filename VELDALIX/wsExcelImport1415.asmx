<%@ WebService Language="C#" Class="wsExcelImport1415" %>
