<%@ WebService Language="C#" Class="wsExcelImportCost" %>
