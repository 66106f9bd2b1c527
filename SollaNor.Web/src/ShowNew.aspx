<%@ Page Language="C#" Inherits="SollaNor.Web.ShowNew" %>
