<%@ Page Language="C#" Inherits="SollaNor.Web.Info" %>
