<%@ Page Language="C#" AutoEventWireup="true" Inherits="verIT" %>
