<%@ Page Language="C#" Inherits="SollaNor.Web.Gkyz" %>
