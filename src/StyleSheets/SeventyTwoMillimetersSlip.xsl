<?xml version="1.0" encoding="utf-8"?>
<!-- A final receipt (XML: SUB sections of ROW lines, with COL columns, and LINE rules) as an HTML page
     72 mm wide, for Journal and Batches > Show Receipt. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="html" encoding="utf-8" indent="no" />

  <xsl:template match="/XML">
    <html>
      <body style="width:72mm;font-family:monospace;white-space:pre">
        <xsl:apply-templates select="SUB" />
      </body>
    </html>
  </xsl:template>

  <xsl:template match="SUB">
    <div><xsl:apply-templates select="ROW|LINE" /></div>
  </xsl:template>

  <xsl:template match="ROW">
    <div style="text-align:{@align}"><xsl:apply-templates select="text()|COL" /></div>
  </xsl:template>

  <xsl:template match="COL">
    <span style="display:inline-block;width:{@width}ch;text-align:{@align}"><xsl:value-of select="." /></span>
  </xsl:template>

  <xsl:template match="LINE">
    <hr />
  </xsl:template>
</xsl:stylesheet>
