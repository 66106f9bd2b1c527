<%@ Page Language="C#" Inherits="SollaNor.Web.Zjtj" %>
