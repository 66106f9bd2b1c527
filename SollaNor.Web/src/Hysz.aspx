<%@ Page Language="C#" Inherits="SollaNor.Web.Hysz" %>
