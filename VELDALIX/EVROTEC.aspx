<%@ Page Language="C#" AutoEventWireup="true" Inherits="EVROTEC" %>
