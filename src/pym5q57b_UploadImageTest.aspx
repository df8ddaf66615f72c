<%@ Page Language="C#" AutoEventWireup="true" CodeFile="pym5q57b_UploadImageTest.aspx.cs" Inherits="Project_UploadImageTest" %>
