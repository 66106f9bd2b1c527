<%@ Page Language="C#" Inherits="SollaNor._Default" %>
