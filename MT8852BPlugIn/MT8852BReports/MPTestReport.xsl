<?xml version="1.0" encoding="utf-8"?>
<!-- MP test report: the shared layout in Common.xsl. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:include href="Common.xsl" />
</xsl:stylesheet>
