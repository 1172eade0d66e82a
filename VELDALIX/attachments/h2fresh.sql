USE dalsanex
SELECT 1;
